/*
 * Declares the Windows Media Audio 1 encoder as constants for AudioEncoderBase: GeneralCaps.None,
 * no threading capability, FLTP as its only sample format, and empty rate, layout and option
 * lists.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// Windows Media Audio 1
    /// </summary>
    [System.SerializableAttribute]
    public sealed class wmav1 : AudioEncoderBase
    {
        private const string ConstKey = "wmav1";
        private const string ConstDescription = "Windows Media Audio 1";
        /// <summary>
        /// Among the encoders here, only wmav1 and wmav2 set no capability flag at all, passing
        /// None instead.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.None);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// The collection is empty, so no option properties exist on this class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public wmav1() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
