/*
 * Describes the ATRAC9 decoder to AudioDecoderBase: key, description, DR1, Subframes and
 * ChannelConf caps, no threading, empty rate, format and layout lists and an empty option
 * collection are given once to the base constructor. Its caps match those of als, the only other
 * decoder here with that combination.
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
    public sealed class atrac9 : AudioDecoderBase
    {
        private const string ConstKey = "atrac9";
        private const string ConstDescription = "ATRAC9 (Adaptive TRansform Acoustic Coding 9)";

        /// <summary>
        /// Three flags combined with bitwise OR; the set differs from that of atrac3 only by
        /// ChannelConf.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Subframes
                                                   | GeneralCaps.ChannelConf;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {};

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        /// <summary>
        /// No decoder options, so the collection is empty and the Options region has no properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public atrac9()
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
