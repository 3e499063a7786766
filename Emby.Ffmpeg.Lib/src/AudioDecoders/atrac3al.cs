/*
 * Registers the ATRAC3 AL decoder with AudioDecoderBase, handing over the same DR1 and Subframes
 * caps, absence of threading, FLTP format and empty rate and layout lists as atrac3. Only the key
 * and description differ, and no options are declared, so the class is a fixed set of values given
 * once to the base constructor.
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
    public sealed class atrac3al : AudioDecoderBase
    {
        private const string ConstKey = "atrac3al";
        /// <summary>
        /// Descriptive text only; the string on the line above is what the base receives as the
        /// key.
        /// </summary>
        private const string ConstDescription = "ATRAC3 AL (Adaptive TRansform Acoustic Coding 3 Advanced Lossless)";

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

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public atrac3al()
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
