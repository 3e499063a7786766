/*
 * Describes the hca decoder to AudioDecoderBase. Its sample-format list names one format, FLT,
 * while the rate and channel-layout lists stay empty and the option table holds nothing.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class hca : AudioDecoderBase
    {
        private const string ConstKey = "hca";
        private const string ConstDescription = "CRI HCA";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay; /*2*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// This is a one-element array, while the rate and layout arrays next to it are
        /// zero-length.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new[] { SampleFormats.FLT };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public hca()
            : base(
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
        /// Static and empty, and initialized before the constructor reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
