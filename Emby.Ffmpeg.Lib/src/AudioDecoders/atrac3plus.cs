/*
 * Declares the ATRAC3+ decoder to AudioDecoderBase: key, description, DR1 alone, no threading,
 * empty sample rate, format and layout lists and an empty option collection go to the base
 * constructor. atrac3plusal passes identical values apart from its key and description.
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
    public sealed class atrac3plus : AudioDecoderBase
    {
        private const string ConstKey = "atrac3plus";
        private const string ConstDescription = "ATRAC3+ (Adaptive TRansform Acoustic Coding 3+)";

        /// <summary>
        /// DR1 without Subframes, unlike atrac3 and atrac3al.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        /// <summary>
        /// Left empty, unlike atrac1 and atrac3, which name FLTP; what an empty list means is
        /// decided by AudioDecoderBase.
        /// </summary>
        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {};

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public atrac3plus()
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
