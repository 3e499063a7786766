/*
 * Describes the pcm_alaw audio encoder to AudioEncoderBase: its key, description, two capability
 * flags and a single 16-bit signed sample format. No options are declared, and the constructor
 * forwards these static values.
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
    /// pcm_alaw - PCM A-law / G.711 A-law
    /// </summary>
    [Serializable]
    public sealed class pcm_alaw : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// Every argument is a static member, so all instances share the same arrays and the same
        /// empty option collection.
        /// </summary>
        public pcm_alaw() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "pcm_alaw";
        private const string ConstDescription = "PCM A-law / G.711 A-law";
        /// <summary>
        /// Two flags are combined with bitwise OR: DR1 and VariableFrameSize.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty, as is the channel-layout array below, so neither lists an entry.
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
        /// No definitions, hence no flags constant and no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
