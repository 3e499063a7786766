/*
 * Declares the aptX decoder to AudioDecoderBase with key, description, DR1 only, no threading, an
 * empty sample rate list, S32P as the single sample format, stereo as the single channel layout
 * and no options. The aptx_hd class passes identical settings apart from key and description.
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
    public sealed class aptx : AudioDecoderBase
    {
        private const string ConstKey = "aptx";
        private const string ConstDescription = "aptX (Audio Processing Technology for Bluetooth)";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        /// <summary>
        /// S32P is the only format listed, where the atrac and AMR decoders in this document list
        /// FLTP.
        /// </summary>
        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S32P
        };

        /// <summary>
        /// Stereo is the only layout given, unlike the decoders here that leave the layout list
        /// empty.
        /// </summary>
        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {
            ChannelLayouts.LayoutStereo
        };

        #region .ctor

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public aptx()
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
