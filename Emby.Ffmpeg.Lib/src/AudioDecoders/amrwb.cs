/*
 * Describes the AMR-WB decoder to AudioDecoderBase, giving the base constructor its key and
 * description, DR1 and ChannelConf caps, no threading, FLTP as the one sample format, empty rate
 * and layout lists and an empty option collection. Every value except the key and description is
 * the same as in amrnb.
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
    public sealed class amrwb : AudioDecoderBase
    {
        private const string ConstKey = "amrwb";
        private const string ConstDescription = "AMR-WB (Adaptive Multi-Rate WideBand)";

        /// <summary>
        /// ChannelConf is paired with DR1 here as in amrnb; aptx, aptx_hd, atrac1 and atrac3 do not
        /// set it.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        /// <summary>
        /// Only FLTP is listed: the decoder puts out planar float, as amrnb does.
        /// </summary>
        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP
        };

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        /// <summary>
        /// Static and empty, so every instance passes the same collection object to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public amrwb()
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
