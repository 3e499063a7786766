/*
 * Registers the MediaFoundation AAC encoder using the same constructor pattern as the built-in aac
 * encoder, but it declares interleaved 16-bit input, different capability flags and an empty
 * option table, so it exposes no typed option properties.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;

using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class aac_mf : AudioEncoderBase
    {
        private const string ConstKey = "aac_mf";
        private const string ConstDescription = "AAC via MediaFoundation";
        /// <summary>
        /// DR1, Delay and Hybrid are passed to the base as one bitwise combination.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Hybrid;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Interleaved signed 16-bit samples are the only format declared, unlike the built-in
        /// encoder's planar float.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S16
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public aac_mf() :
            base(
                ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstSampleRates,
                ConstSampleFormats,
                ConstChannelLayouts,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty, but still a real collection, so the base constructor never gets null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
