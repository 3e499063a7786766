/*
 * Registers the FFmpeg "pcm_u16be" audio encoder with AudioEncoderBase. It passes a fixed key,
 * description, capability flags and format list, plus a shared empty option collection, through
 * the base constructor.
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
    public sealed class pcm_u16be : AudioEncoderBase
    {
        #region Constants

        /// <summary>
        /// The key is the first base constructor argument, and its text equals the class name.
        /// </summary>
        private const String ConstKey = "pcm_u16be";
        private const String ConstDescription = "PCM unsigned 16-bit big-endian";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The arguments follow the base constructor's parameter order: key, description, general
        /// caps, threading caps, rates, formats, layouts, then options. Swapping the three array
        /// arguments would still compile only if their element types matched, and here they differ.
        /// </summary>
        public pcm_u16be() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
