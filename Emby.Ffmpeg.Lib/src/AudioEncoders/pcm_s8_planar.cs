/*
 * Declares the FFmpeg "pcm_s8_planar" audio encoder as an AudioEncoderBase. All of its data is
 * fixed in constants and static arrays, which the parameterless constructor passes straight to the
 * base constructor.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    #region Generated Code

    /// <summary>
    /// The static constants and option collection are not instance data, so serializing an instance
    /// does not carry them.
    /// </summary>
    [Serializable]
    public sealed class pcm_s8_planar : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "pcm_s8_planar";
        private const String ConstDescription = "PCM signed 8-bit planar";
        #region FFmpeg Capabilities
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        /// <summary>
        /// U8P is the only entry, so the base receives exactly one sample format for this encoder.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.U8P };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public pcm_s8_planar() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}
