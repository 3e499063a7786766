/*
 * Describes the mlp audio encoder to AudioEncoderBase: its key, description, capability flags and
 * a single 32-bit integer sample format. It defines no options, so there is no ConstFlags1
 * constant and no option properties.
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
    /// mlp - MLP (Meridian Lossless Packing)
    /// </summary>
    [Serializable]
    public sealed class mlp : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// Passes only static members, so every instance shares the same arrays and the same empty
        /// option collection.
        /// </summary>
        public mlp() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "mlp";
        private const string ConstDescription = "MLP (Meridian Lossless Packing)";
        /// <summary>
        /// Experimental is one of the two flags set here, alongside Delay.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.Experimental;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = {
        };
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.S32
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        /// <summary>
        /// Empty, so no option can be set through this encoder's own definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
