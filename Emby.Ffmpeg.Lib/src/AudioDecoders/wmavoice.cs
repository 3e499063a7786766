/*
 * Describes ffmpeg's wmavoice decoder to AudioDecoderBase with a constant key and description, DR1
 * | Delay | Subframes and no threading. A parameterless constructor passes these with empty rate,
 * format and layout lists and an empty option set.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wmavoice : AudioDecoderBase
    {
        private const string ConstKey = "wmavoice";
        private const string ConstDescription = "Windows Media Audio Voice";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Unlike the other WMA classes, this one lists no sample format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// The static arrays and the option collection are ready before this runs, since static
        /// initialization precedes any instance construction.
        /// </summary>
        public wmavoice()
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
