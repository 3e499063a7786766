/*
 * Describes the pcm_f16le decoder to AudioDecoderBase using only constants: a key, a description,
 * the SmallLastFrame flag, no threading, FLT as the only sample format, and empty rate and layout
 * arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_f16le : AudioDecoderBase
    {
        const string ConstKey = "pcm_f16le";
        const string ConstDescription = "PCM 16.8 floating point little-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.FLT];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        /// <summary>
        /// Static and empty, so every instance of this class passes the same collection to the
        /// base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_f16le()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
