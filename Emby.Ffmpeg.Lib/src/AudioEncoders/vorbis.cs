/*
 * Declares the Vorbis encoder as constants for AudioEncoderBase: Delay and Experimental
 * capabilities, FLTP as its only sample format, and empty rate, layout and option lists.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// Vorbis
    /// </summary>
    [System.SerializableAttribute]
    public sealed class vorbis : AudioEncoderBase
    {
        private const string ConstKey = "vorbis";
        private const string ConstDescription = "Vorbis";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Delay | GeneralCaps.Experimental);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        /// <summary>
        /// Among the encoders here, FLTP is shared only with wmav1 and wmav2.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// The collection is static and empty; no option properties are declared.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public vorbis() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
