/*
 * Describes ffmpeg's xma1 decoder for AudioDecoderBase. The parameterless constructor passes its
 * constant key, description, capability flags, empty rate and layout lists, a single sample format
 * and an empty option set.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// The class is marked Serializable and adds no instance fields of its own.
    /// </summary>
    [Serializable]
    public sealed class Xma1Decoder : AudioDecoderBase
    {
        private const string ConstKey = "xma1";
        private const string ConstDescription = "Xbox Media Audio 1";
        /// <summary>
        /// Three bits are combined: DR1, Delay and Subframes are each set, while no threading
        /// capability is declared below.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Planar 32-bit float is declared as the only output format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public Xma1Decoder()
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

        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
