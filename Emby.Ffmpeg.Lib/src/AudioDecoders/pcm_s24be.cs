/*
 * Supplies pcm_s24be metadata to AudioDecoderBase: a key, a description, the SmallLastFrame flag,
 * ThreadingCaps.None, S32 as its only sample format, and empty sample-rate and channel-layout
 * arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_s24be : AudioDecoderBase
    {
        const string ConstKey = "pcm_s24be";
        const string ConstDescription = "PCM signed 24-bit big-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        /// <summary>
        /// S32 is listed here even though the description names 24-bit samples.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S32];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_s24be()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
