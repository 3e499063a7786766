/*
 * Registers the pcm_dvd audio decoder by passing fixed metadata to AudioDecoderBase: a key, a
 * description, capability flags, no threading, two sample formats, and empty sample-rate and
 * channel-layout lists.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_dvd : AudioDecoderBase
    {
        const string ConstKey = "pcm_dvd";
        const string ConstDescription = "PCM signed 16|20|24-bit big-endian for DVD media";
        /// <summary>
        /// This decoder combines DR1 with ChannelConf, unlike the SmallLastFrame flag that the
        /// other decoders here set.
        /// </summary>
        const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16, SampleFormats.S32];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

		/// <summary>
		/// Key and description are both strings, so swapping them in this call would still compile.
		/// </summary>
		public pcm_dvd()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
