/*
 * Describes the mp3_mf audio encoder to AudioEncoderBase: its key, description, capability flags
 * and a single 16-bit signed sample format. No options are declared, and the constructor simply
 * forwards the static values.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// mp3_mf - MP3 via MediaFoundation
    /// </summary>
    [Serializable]
    public sealed class mp3_mf : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// All arguments come from static members, so every instance shares the same arrays and the
        /// same option collection.
        /// </summary>
        public mp3_mf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "mp3_mf";
        private const string ConstDescription = "MP3 via MediaFoundation";
        /// <summary>
        /// Three flags are combined with bitwise OR, and Hybrid is among them.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Hybrid;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty, along with the channel-layout array, so neither lists any entry.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {
        };
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.S16
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        /// <summary>
        /// Holds no definitions, which is why no flags constant or option property appears in this
        /// class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
