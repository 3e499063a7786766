/*
 * Describes the FFmpeg "pcm_u32le" audio encoder to AudioEncoderBase. A parameterless constructor
 * forwards the class's constants, its single-format array and an empty shared option collection,
 * so two instances differ in no data.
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
    public sealed class pcm_u32le : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_u32le";
        private const String ConstDescription = "PCM unsigned 32-bit little-endian";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        /// <summary>
        /// None means no threading capability flag is declared.
        /// </summary>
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
        /// The base constructor receives three arrays. Only the sample format array has an entry,
        /// which is S32.
        /// </summary>
        public pcm_u32le() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
