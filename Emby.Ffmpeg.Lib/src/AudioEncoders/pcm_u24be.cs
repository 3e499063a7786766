/*
 * Describes the FFmpeg "pcm_u24be" audio encoder as an AudioEncoderBase. The parameterless
 * constructor hands the base its key, description, general and threading caps, one sample format,
 * empty rate and layout lists, and the shared empty options.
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
    public sealed class pcm_u24be : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_u24be";
        /// <summary>
        /// The description is the second base argument and is kept as text alongside the key.
        /// </summary>
        private const String ConstDescription = "PCM unsigned 24-bit big-endian";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S32 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// No options are defined, so the collection passed here stays empty unless other code adds
        /// to the static property.
        /// </summary>
        public pcm_u24be() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
