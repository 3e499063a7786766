/*
 * Gives AudioDecoderBase the fixed descriptor of ffmpeg's wmalossless decoder: key, description,
 * DR1 | Delay | Subframes, no threading, two planar integer sample formats, and empty rate and
 * layout lists, all forwarded by the parameterless constructor.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wmalossless : AudioDecoderBase
    {
        private const string ConstKey = "wmalossless";
        private const string ConstDescription = "Windows Media Audio Lossless";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// With two entries the output format is not fixed to one; it may be planar signed 16-bit
        /// or planar signed 32-bit.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S16P,
            SampleFormats.S32P,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public wmalossless()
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

        /// <summary>
        /// The collection is empty, so this decoder defines no options of its own.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
