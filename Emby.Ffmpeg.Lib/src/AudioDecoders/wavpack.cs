/*
 * Describes ffmpeg's wavpack decoder to AudioDecoderBase. Unlike the other decoder classes here it
 * declares threading support, and the parameterless constructor forwards these constants with
 * empty lists and an empty option set.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wavpack : AudioDecoderBase
    {
        private const string ConstKey = "wavpack";
        private const string ConstDescription = "WavPack";
        /// <summary>
        /// Three general flags are set, with OtherThreads alongside DR1 and ChannelConf.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf | GeneralCaps.OtherThreads;
        /// <summary>
        /// Both the Frame and Slice bits are set, making this the only one of these decoder classes
        /// with a ThreadingCaps value other than None.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public wavpack()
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
