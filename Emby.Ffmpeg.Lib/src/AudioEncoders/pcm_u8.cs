/*
 * Registers the FFmpeg "pcm_u8" audio encoder with AudioEncoderBase. Its key, description, caps
 * and one sample format are fixed constants passed on through the constructor, together with a
 * static, empty option collection.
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
    public sealed class pcm_u8 : AudioEncoderBase
    {
        #region Constants

        /// <summary>
        /// The key string matches the class name and is passed first to the base.
        /// </summary>
        private const String ConstKey = "pcm_u8";
        private const String ConstDescription = "PCM unsigned 8-bit";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.U8 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The static OptionDefinitions is initialized before this constructor first runs, so the
        /// base never receives an uninitialized reference from it.
        /// </summary>
        public pcm_u8() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
