/*
 * Registers pcm_f64be with AudioDecoderBase through constants: a key, a description, the
 * SmallLastFrame flag, ThreadingCaps.None, DBL as the only sample format, and no listed sample
 * rates or channel layouts.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_f64be : AudioDecoderBase
    {
        const string ConstKey = "pcm_f64be";
        const string ConstDescription = "PCM 64-bit floating point big-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        /// <summary>
        /// DBL here, where the 32-bit float decoders in this folder list FLT.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.DBL];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_f64be()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
