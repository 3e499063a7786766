/*
 * Declares the FFmpeg "pcm_vidc" audio encoder as an AudioEncoderBase. Fixed constants for its
 * key, description, capability flags and single sample format are handed to the base constructor
 * with an empty static option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    #region Generated Code

    [Serializable]
    public sealed class pcm_vidc : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_vidc";
        /// <summary>
        /// The description is passed as the second base argument, right after the key.
        /// </summary>
        private const String ConstDescription = "PCM Archimedes VIDC";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        /// <summary>
        /// No channel layouts are listed. real_144 is the only encoder here that restricts its
        /// layouts, to mono.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// All seven constant arguments plus the options collection reach the base in declaration
        /// order.
        /// </summary>
        public pcm_vidc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
