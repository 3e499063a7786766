/*
 * Describes the pcm_f32le audio encoder to AudioEncoderBase: its key, description, two capability
 * flags and a single interleaved float sample format. It declares no options. Apart from its key
 * and description, it carries the same values as the pcm_f32be encoder.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// pcm_f32le - PCM 32-bit floating point little-endian
    /// </summary>
    [Serializable]
    public sealed class pcm_f32le : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// Every argument is static, so all instances share the same arrays and the same empty
        /// option collection.
        /// </summary>
        public pcm_f32le() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "pcm_f32le";
        private const string ConstDescription = "PCM 32-bit floating point little-endian";
        /// <summary>
        /// Combines DR1 and VariableFrameSize with bitwise OR.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = {
        };
        /// <summary>
        /// FLT is the only sample format listed; the byte order appears only in the key and
        /// description.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.FLT
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        /// <summary>
        /// Holds no definitions, so the class has no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
