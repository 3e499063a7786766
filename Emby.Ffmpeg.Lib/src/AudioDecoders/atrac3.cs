/*
 * Declares the ATRAC3 decoder to AudioDecoderBase by passing its key, description, DR1 and
 * Subframes caps, no threading, FLTP as sole sample format, empty rate and layout lists and no
 * options to the base constructor. atrac3al carries the same settings under its own key and
 * description.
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
    public sealed class atrac3 : AudioDecoderBase
    {
        private const string ConstKey = "atrac3";
        private const string ConstDescription = "ATRAC3 (Adaptive TRansform Acoustic Coding 3)";

        /// <summary>
        /// Subframes is added to DR1 here, where atrac1 has DR1 alone.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Subframes;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP
        };

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        /// <summary>
        /// No options are defined for this decoder, so the collection stays empty.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public atrac3()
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
