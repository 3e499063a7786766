/*
 * Describes the ffmpeg decoder keyed "dss_sp" as fixed capability data that the constructor passes
 * to AudioDecoderBase, along with an empty, shared option list. Its tables, flags and threading
 * value match dsicinaudio's, so only the key and description differ.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class dss_sp : AudioDecoderBase
    {
        #region Constructors

        public dss_sp() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Private Fields

        private static readonly Emby.Media.Model.Enums.SampleRates[] ConstSampleRates = {
        };

        /// <summary>
        /// Left empty, so no sample format is listed; the base receives a zero-length array rather
        /// than null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SampleFormats[] ConstSampleFormats = {
        };

        private static readonly Emby.Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "dss_sp";
        private const string ConstDescription = "Digital Speech Standard - Standard Play mode (DSS SP)";
        /// <summary>
        /// Both flags are ORed into a single GeneralCaps value, and the ThreadingCaps value is
        /// None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.ChannelConf));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));

        #endregion Private Fields

        #region Public Properties

        public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Ffmpeg.Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
