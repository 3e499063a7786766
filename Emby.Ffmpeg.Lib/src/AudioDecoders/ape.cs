/*
 * Declares the Monkey's Audio decoder to AudioDecoderBase and exposes its one option, max_samples.
 * The option is defined as an integer with default 4608, but the property presents it as a
 * nullable max_samplesEnum, casting in both directions over the same Options.Int entry, so any
 * integer stored there reads back as an enum value whether or not that value has a name.
 */
using Emby.Ffmpeg.Model.Contracts;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Tools;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class ape : AudioDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Decoding;

        private const string ConstKey = "ape";
        private const string ConstDescription = "Monkey's Audio";

        /// <summary>
        /// Unlike the other decoders in this document, the caps include DrMethod and Delay and
        /// leave out DR1.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrMethod | GeneralCaps.Delay
                                                   | GeneralCaps.Subframes;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {};

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt(@"max_samples", @"Maximum number of samples decoded per call", 4608,
                    @"4608", ConstFlags1)
            };

        public ape()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
                ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region AudioDecoderBase

        #endregion

        #region Options

        /// <summary>
        /// Backed by int so the casts in max_samples keep the number unchanged; all is the one
        /// named value, equal to int.MaxValue.
        /// </summary>
        public enum max_samplesEnum
            : int
        {
            [Description("No maximum. decode all samples for each packet at once")]
            all = int.MaxValue
        };

        [Description(@"Maximum number of samples decoded per call")]
        [DefaultValue(4608)]
        public max_samplesEnum? max_samples
        {
            // Example: the default 4608 reads back as (max_samplesEnum)4608, which has no name;
            // setting all writes 2147483647; a null on either side stays null through the nullable
            // casts.
            get => (max_samplesEnum?)Options.Int[@"max_samples"];
            set => Options.Int[@"max_samples"] = (int?)value;
        }

        #endregion
    }
}
