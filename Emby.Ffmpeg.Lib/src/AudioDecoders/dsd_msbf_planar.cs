/*
 * Describes the ffmpeg decoder keyed "dsd_msbf_planar" as a fixed set of capability data. The
 * constructor hands the key, description, capability flags, rate, format and layout tables, and an
 * empty option list to AudioDecoderBase, and the class defines nothing else. All of these values
 * are static, so every instance reports identical data.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class dsd_msbf_planar : AudioDecoderBase
    {
        #region Constructors

        /// <summary>
        /// Static fields are initialized before any instance constructor runs, so the tables
        /// declared below are ready here even though they appear later in the file.
        /// </summary>
        public dsd_msbf_planar() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Private Fields

        private static readonly Emby.Media.Model.Enums.SampleRates[] ConstSampleRates = {
        };

        /// <summary>
        /// FLTP is the only format listed, while the rate and layout tables stay empty.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SampleFormats[] ConstSampleFormats = {
            Emby.Media.Model.Enums.SampleFormats.FLTP
        };

        private static readonly Emby.Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "dsd_msbf_planar";
        private const string ConstDescription = "DSD (Direct Stream Digital), most significant bit first, planar";
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.Delay));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.Slice));

        #endregion Private Fields

        #region Public Properties

        public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Ffmpeg.Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
