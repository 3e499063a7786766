/*
 * Declares the lossless Sonic encoder. Every value is a constant passed to the AudioEncoderBase
 * constructor: the Experimental flag, S16 input, and empty rate, layout and option lists.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// Sonic lossless
    /// </summary>
    [System.SerializableAttribute]
    public sealed class sonicls : AudioEncoderBase
    {
        /// <summary>
        /// Apart from this key and the description below, every value matches the sonic encoder.
        /// </summary>
        private const string ConstKey = "sonicls";
        private const string ConstDescription = "Sonic lossless";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Experimental);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S16,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// The collection is static and empty, so instances declare no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public sonicls() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
