/*
 * Registers ffmpeg's wmapro decoder metadata. The parameterless constructor passes
 * AudioDecoderBase its key, description, DR1 and Subframes flags, no threading, a single planar
 * float format, and empty rate, layout and option sets.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wmapro : AudioDecoderBase
    {
        private const string ConstKey = "wmapro";
        private const string ConstDescription = "Windows Media Audio 9 Professional";
        /// <summary>
        /// Subframes is set without Delay, which differs from xma1, xma2 and wmalossless, where
        /// Delay is also set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Planar 32-bit float is the only format listed.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public wmapro()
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
