/*
 * Defines the interplay_dpcm decoder entry. Its constructor hands AudioDecoderBase the key, the
 * description, the Delay flag as the only capability, no threading flags, three empty arrays and
 * an empty option table.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class interplay_dpcm : AudioDecoderBase
    {
        private const string ConstKey = "interplay_dpcm";
        private const string ConstDescription = "DPCM Interplay";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay; /*2*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        /// <summary>
        /// These arrays are zero-length rather than null, and as static readonly fields the same
        /// arrays reach every instance.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public interplay_dpcm()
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
        /// No option definitions are declared for this decoder.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
