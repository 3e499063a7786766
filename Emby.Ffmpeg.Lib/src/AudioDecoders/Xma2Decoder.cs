/*
 * Holds the fixed ffmpeg xma2 decoder descriptor and forwards it to AudioDecoderBase from a
 * parameterless constructor. Its flags and planar float format match the xma1 class; only the key
 * and description differ.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class Xma2Decoder : AudioDecoderBase
    {
        private const string ConstKey = "xma2";
        private const string ConstDescription = "Xbox Media Audio 2";
        /// <summary>
        /// The flags are DR1 | Delay | Subframes, and with ThreadingCaps.None the decoder declares
        /// no frame or slice threading.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public Xma2Decoder()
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
        /// Hides the inherited OptionDefinitions, so Xma2Decoder.OptionDefinitions names this empty
        /// collection rather than the base member.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
