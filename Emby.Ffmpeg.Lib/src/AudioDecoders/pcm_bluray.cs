/*
 * Registers the "pcm_bluray" decoder through constants that the constructor forwards to
 * AudioDecoderBase in a fixed order. It sets DR1 and ChannelConf and lists two sample formats.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class pcm_bluray : AudioDecoderBase
    {
        private const string ConstKey = "pcm_bluray";
        /// <summary>
        /// The description names 16-, 20- and 24-bit input, while the format list below holds only
        /// S16 and S32.
        /// </summary>
        private const string ConstDescription = "PCM signed 16|20|24-bit big-endian for Blu-ray media";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16,
            SampleFormats.S32
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This static, shared collection starts empty, so the decoder defines no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public pcm_bluray()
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
