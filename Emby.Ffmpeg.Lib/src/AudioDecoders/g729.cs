/*
 * Describes the g729 decoder to its base class with compile-time constants and static empty
 * arrays, which the constructor hands over unchanged. No decoder options are defined, so the
 * option table is empty.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class g729 : AudioDecoderBase
    {
        private const string ConstKey = "g729";
        private const string ConstDescription = "G.729";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay; /*34*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        /// <summary>
        /// Takes no arguments and reads only constants and static members, so every instance is
        /// built from identical metadata and shares the same arrays.
        /// </summary>
        public g729()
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

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
