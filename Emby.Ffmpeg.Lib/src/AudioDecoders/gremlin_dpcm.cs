/*
 * Defines the gremlin_dpcm decoder entry for AudioDecoderBase, whose capability value is the Delay
 * flag alone. The constructor forwards that together with the key, the description, no threading
 * capabilities, three empty arrays and an empty option table.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class gremlin_dpcm : AudioDecoderBase
    {
        private const string ConstKey = "gremlin_dpcm";
        private const string ConstDescription = "DPCM Gremlin";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay; /*2*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        /// <summary>
        /// Rates, formats and layouts are zero-length arrays, not null, and static readonly keeps
        /// one shared array per field.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public gremlin_dpcm()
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
