/*
 * Supplies pcm_mulaw metadata to AudioDecoderBase: a key, a description, SmallLastFrame,
 * ThreadingCaps.None, S16 as the single sample format, and empty rate and layout arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_mulaw : AudioDecoderBase
    {
        const string ConstKey = "pcm_mulaw";
        const string ConstDescription = "PCM mu-law / G.711 mu-law";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        /// <summary>
        /// Static and empty, so every pcm_mulaw instance passes the same option collection to the
        /// base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_mulaw()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
