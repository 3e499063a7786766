/*
 * Describes the mp2 audio encoder to AudioEncoderBase: its key, description, empty capability sets
 * and a single 16-bit signed sample format. No options are declared, so the class adds no
 * properties beyond its constructor.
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
    /// mp2 - MP2 (MPEG audio layer 2)
    /// </summary>
    [Serializable]
    public sealed class mp2 : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// Every argument is static, so all instances share the same arrays and the same option
        /// collection.
        /// </summary>
        public mp2() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "mp2";
        private const string ConstDescription = "MP2 (MPEG audio layer 2)";
        /// <summary>
        /// GeneralCaps.None sets no capability flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Both the sample-rate and channel-layout arrays are empty, so neither lists an entry.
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
        /// No entries, which is why there is no flags constant and no option property.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
