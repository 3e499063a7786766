/*
 * Declares the TTA encoder as constants passed to AudioEncoderBase: SmallLastFrame as its only
 * capability, three integer sample formats, and no rates, layouts or options.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// TTA (True Audio)
    /// </summary>
    [System.SerializableAttribute]
    public sealed class tta : AudioEncoderBase
    {
        private const string ConstKey = "tta";
        private const string ConstDescription = "TTA (True Audio)";
        /// <summary>
        /// SmallLastFrame alone, with no Experimental flag, unlike s302m, sonic, sonicls, truehd
        /// and vorbis.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.SmallLastFrame);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        /// <summary>
        /// U8, S16 and S32 are listed, the same three formats in the same order as wavpack, which
        /// adds two options.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.U8,
            SampleFormats.S16,
            SampleFormats.S32,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public tta() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
