/*
 * Declares the AAC LATM decoder: key aac_latm, the DR1 and ChannelConf capabilities, no threading
 * capability, FLTP output and no options. All of these are passed as constants to the
 * AudioDecoderBase constructor.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// AAC LATM (Advanced Audio Coding LATM syntax)
    /// </summary>
    [System.SerializableAttribute]
    public sealed class aac_latm : AudioDecoderBase
    {
        private const string ConstKey = "aac_latm";
        private const string ConstDescription = "AAC LATM (Advanced Audio Coding LATM syntax)";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.ChannelConf);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        /// <summary>
        /// No sample rates or channel layouts are listed; both arrays are empty rather than null.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        /// <summary>
        /// The capabilities and FLTP output match aac's; this class differs only in key,
        /// description and having no options.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public aac_latm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
