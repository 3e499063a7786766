/*
 * Registers the MPEG-4 ALS decoder with AudioDecoderBase by handing its key, description, DR1,
 * Subframes and ChannelConf caps, no threading, empty sample rate, format and layout lists and an
 * empty option collection to the base constructor. No options are defined, so the class adds no
 * properties of its own.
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
    public sealed class als : AudioDecoderBase
    {
        private const string ConstKey = "als";
        private const string ConstDescription = "MPEG-4 Audio Lossless Coding (ALS)";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Subframes
                                                   | GeneralCaps.ChannelConf;

        /// <summary>
        /// Unlike alac, no frame or other threading mode is claimed here.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {};

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        /// <summary>
        /// Initialized to an empty collection, so the base constructor receives an empty
        /// collection, not null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public als()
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
