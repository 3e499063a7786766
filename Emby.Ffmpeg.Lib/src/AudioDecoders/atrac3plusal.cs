/*
 * Registers the ATRAC3+ AL decoder with AudioDecoderBase, passing the same DR1 cap, lack of
 * threading and empty rate, format and layout lists as atrac3plus under its own key and
 * description. No options exist, so the option collection is empty and no properties are added.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Logging;
using System;
using System.Collections.Generic;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class atrac3plusal : AudioDecoderBase
    {
        private const string ConstKey = "atrac3plusal";

        /// <summary>
        /// Split over two lines only for length; it is a single constant string passed to the base
        /// as the description.
        /// </summary>
        private const string ConstDescription =
            "ATRAC3+ AL (Adaptive TRansform Acoustic Coding 3+ Advanced Lossless)";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        /// <summary>
        /// Empty, matching atrac3plus rather than the FLTP list of atrac3al.
        /// </summary>
        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {};

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public atrac3plusal()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
                ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region AudioDecoderBase

        #endregion

        #region Options

        #endregion
    }
}
