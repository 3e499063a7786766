/*
 * Declares the FFmpeg "pcm_u32be" audio encoder for AudioEncoderBase. Key, description, capability
 * flags, a one-entry sample format list, empty rate and layout lists and the empty static options
 * are passed to the base constructor in that order.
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
    public sealed class pcm_u32be : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_u32be";
        private const String ConstDescription = "PCM unsigned 32-bit big-endian";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        /// <summary>
        /// This list and the layout list below start empty and get no entries anywhere in the
        /// class.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {};
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S32 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The empty OptionDefinitions collection is a static property, so all pcm_u32be instances
        /// pass the same object to the base.
        /// </summary>
        public pcm_u32be() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
