/*
 * Describes the ffmpeg decoder keyed "dst" as fixed capability data that the constructor passes to
 * AudioDecoderBase, along with an empty, shared option list. It lists a single sample format, FLT.
 * Its general capabilities carry DR1 alone.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class dst : AudioDecoderBase
    {
        #region Constructors

        public dst() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Private Fields

        private static readonly Emby.Media.Model.Enums.SampleRates[] ConstSampleRates = {
        };

        /// <summary>
        /// FLT is the only entry; the rate and layout tables stay empty, so each of them reaches
        /// the base constructor as a zero-length array.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SampleFormats[] ConstSampleFormats = {
            Emby.Media.Model.Enums.SampleFormats.FLT
        };

        private static readonly Emby.Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "dst";
        private const string ConstDescription = "DST (Digital Stream Transfer)";
        /// <summary>
        /// DR1 alone, with no ChannelConf or Delay flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));

        #endregion Private Fields

        #region Public Properties

        public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Ffmpeg.Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
