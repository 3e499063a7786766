/*
 * Registers the aac_fixed decoder with the same capability flags and description as aac, but with
 * S16P as its only sample format and no options. Every value is a constant passed once to the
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
    /// AAC (Advanced Audio Coding)
    /// </summary>
    [System.SerializableAttribute]
    public sealed class aac_fixed : AudioDecoderBase
    {
        private const string ConstKey = "aac_fixed";
        private const string ConstDescription = "AAC (Advanced Audio Coding)";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.ChannelConf);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        /// <summary>
        /// S16P as the sole output format is where this class differs from aac, which declares
        /// FLTP.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S16P,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// The collection is empty, so the class declares no option properties and the base
        /// receives no definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public aac_fixed() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
