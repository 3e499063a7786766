/*
 * Gives the base decoder class the fixed metadata of the hcom decoder: only the Delay capability
 * flag, no threading flags, empty format, rate and layout arrays, and an option table without
 * entries.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class hcom : AudioDecoderBase
    {
        private const string ConstKey = "hcom";
        private const string ConstDescription = "HCOM Audio";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay; /*2*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        /// <summary>
        /// Every argument is a constant or a static member, so each instance is created from the
        /// same values and shares the same arrays and option collection.
        /// </summary>
        public hcom()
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
