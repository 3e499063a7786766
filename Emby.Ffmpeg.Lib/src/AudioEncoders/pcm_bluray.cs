/*
 * Describes the pcm_bluray audio encoder to AudioEncoderBase: its key, description, one capability
 * flag and a single 16-bit signed sample format. No options are declared, so the class consists
 * only of static data and a constructor that forwards it.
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
    /// pcm_bluray - PCM signed 16|20|24-bit big-endian for Blu-ray media
    /// </summary>
    [Serializable]
    public sealed class pcm_bluray : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// The arrays and the option collection passed here are static, so every instance shares
        /// them.
        /// </summary>
        public pcm_bluray() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "pcm_bluray";
        private const string ConstDescription = "PCM signed 16|20|24-bit big-endian for Blu-ray media";
        /// <summary>
        /// DR1 is the only general capability flag set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = {
        };
        /// <summary>
        /// Only S16 is listed, although the description text names 16, 20 and 24-bit output.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.S16
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        /// <summary>
        /// Empty, so there are no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
