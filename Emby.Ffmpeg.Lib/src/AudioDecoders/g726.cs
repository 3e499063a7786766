/*
 * Supplies the base decoder type with fixed metadata for the g726 key. The constructor forwards
 * the key, description, capability and threading flags, three empty arrays and an option table
 * with no entries, all held in static members.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class g726 : AudioDecoderBase
    {
        private const string ConstKey = "g726";
        private const string ConstDescription = "G.726 ADPCM";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay; /*130*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        /// <summary>
        /// Empty arrays are passed instead of null, and because these are static readonly fields,
        /// every object constructed gets the same array instances.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public g726()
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
