/*
 * Supplies AudioDecoderBase with the fixed descriptor of ffmpeg's xan_dpcm decoder: constants for
 * key, description and capability flags, empty static lists and an empty option set, all passed in
 * by the parameterless constructor.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class XanDpcmDecoder : AudioDecoderBase
    {
        private const string ConstKey = "xan_dpcm";
        private const string ConstDescription = "DPCM Xan";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// Static fields and OptionDefinitions are initialized before any instance constructor
        /// runs, so none of these arguments is null when the base receives them.
        /// </summary>
        public XanDpcmDecoder()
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
        /// The new modifier hides the inherited member of the same name, so
        /// XanDpcmDecoder.OptionDefinitions refers to this empty collection.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
