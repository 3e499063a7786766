/*
 * Declares the FFmpeg "pcm_u16le" audio encoder for AudioEncoderBase. Constants describe its key,
 * capabilities and single sample format, and the constructor forwards them unchanged along with an
 * empty static option collection.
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
    public sealed class pcm_u16le : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_u16le";
        private const String ConstDescription = "PCM unsigned 16-bit little-endian";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        /// <summary>
        /// ThreadingCaps.None is passed on, so this encoder declares no threading capability.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        /// <summary>
        /// The readonly keyword only stops the field from being reassigned. The array elements
        /// themselves can still change, and because the field is static, all instances would see
        /// such a change.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public pcm_u16le() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
