/*
 * Registers the "pcm_alaw" decoder by passing constant key, description, flags and format lists to
 * AudioDecoderBase, with no per-instance setup.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class pcm_alaw : AudioDecoderBase
    {
        private const string ConstKey = "pcm_alaw";
        private const string ConstDescription = "PCM A-law / G.711 A-law";
        /// <summary>
        /// Only DR1 is set; unlike "pcm_bluray", ChannelConf is not included.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// S16 is listed as the single sample format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This collection starts empty and is created once for the type.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public pcm_alaw()
            : base(ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstSampleRates,
                ConstSampleFormats,
                ConstChannelLayouts,
                OptionDefinitions)
        {
        }
    }
}
