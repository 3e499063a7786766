/*
 * Describes the FFmpeg pcm_s64le audio encoder by passing its fixed name, capabilities and
 * accepted input sample format to the base constructor.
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
    public sealed class pcm_s64le : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_s64le";
        private const String ConstDescription = "PCM signed 64-bit little-endian";
        #region FFmpeg Capabilities
        /// <summary>
        /// VariableFrameSize lets each frame carry any number of samples, so callers need not split
        /// input to a fixed frame size.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        /// <summary>
        /// FFmpeg runs this encoder without frame or slice threading.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        /// <summary>
        /// Empty arrays list no fixed rates or layouts; being static, they are shared by every
        /// instance.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {};
        /// <summary>
        /// Input frames must be signed 64-bit samples, which the encoder writes in little-endian
        /// byte order.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S64 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Every instance passes the one static, empty option collection, so nothing is
        /// configurable per encoder.
        /// </summary>
        public pcm_s64le() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
