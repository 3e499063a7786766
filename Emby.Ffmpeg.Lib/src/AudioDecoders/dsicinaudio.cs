/*
 * Describes the ffmpeg decoder keyed "dsicinaudio" as fixed capability data that the constructor
 * passes to AudioDecoderBase, along with an empty, shared option list. All three tables are empty,
 * so only the key, description and flags set this decoder apart.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class dsicinaudio : AudioDecoderBase
    {
        #region Constructors

        public dsicinaudio() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Private Fields

        /// <summary>
        /// An empty initializer gives a zero-length array, not null, so the base constructor always
        /// receives an array object.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SampleRates[] ConstSampleRates = {
        };

        private static readonly Emby.Media.Model.Enums.SampleFormats[] ConstSampleFormats = {
        };

        private static readonly Emby.Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "dsicinaudio";
        private const string ConstDescription = "Delphine Software International CIN audio";
        /// <summary>
        /// DR1 and ChannelConf are combined by bitwise OR into one flags value, and threading is
        /// reported as None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.ChannelConf));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));

        #endregion Private Fields

        #region Public Properties

        public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Ffmpeg.Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
