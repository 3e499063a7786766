/*
 * Declares the pcm_s16be decoder through constants passed to AudioDecoderBase: a key, a
 * description, the SmallLastFrame flag, no threading, S16 as its only sample format, and empty
 * rate and layout lists.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_s16be : AudioDecoderBase
    {
        const string ConstKey = "pcm_s16be";
        const string ConstDescription = "PCM signed 16-bit big-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Empty arrays, so this class gives the base no fixed sample rates, and the next line
        /// gives it no channel layouts.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_s16be()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
