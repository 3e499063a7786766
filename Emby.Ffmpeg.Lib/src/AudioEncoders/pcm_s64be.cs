/*
 * Registers the FFmpeg audio encoder keyed "pcm_s64be" with AudioEncoderBase. Its constants and
 * static arrays go to the base constructor in a fixed order, along with a static, empty option
 * collection. The class keeps no per-instance state of its own.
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
    public sealed class pcm_s64be : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_s64be";
        private const String ConstDescription = "PCM signed 64-bit big-endian";
        #region FFmpeg Capabilities
        /// <summary>
        /// The flags are combined with bitwise OR, so this encoder declares DR1 and
        /// VariableFrameSize and no other general capability.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S64 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// OptionDefinitions is a get-only static auto-property, and its initializer runs before
        /// any instance constructor. Every instance therefore gets the same non-null, empty
        /// collection.
        /// </summary>
        public pcm_s64be() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
