/*
 * Provides the gsm decoder's fixed metadata to AudioDecoderBase through a parameterless
 * constructor. Every value it passes is a constant or a static field, so all instances are built
 * alike, and no options are defined.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class gsm : AudioDecoderBase
    {
        private const string ConstKey = "gsm";
        private const string ConstDescription = "GSM";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay; /*130*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public gsm()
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
        /// This static property initializer runs before any instance constructor, so the reference
        /// the constructor passes is always set. The collection lists no entries.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
