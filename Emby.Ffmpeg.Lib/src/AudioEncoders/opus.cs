/*
 * Describes the opus audio encoder to AudioEncoderBase. It fixes one sample rate, one planar float
 * format and two channel layouts, and declares two options. The constructor forwards these static
 * values. The opus_delay and apply_phase_inv properties each read and write the inherited option
 * store under the key of their definition. Each property uses the typed view that matches its
 * definition: Float for OptionDefFloat and Bool for OptionDefBool.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// opus - Opus
    /// </summary>
    [Serializable]
    public sealed class opus : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// All arguments are static, so every instance shares the same arrays and the same
        /// two-entry OptionDefinitions collection.
        /// </summary>
        public opus() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "opus";
        private const string ConstDescription = "Opus";
        /// <summary>
        /// Experimental is set together with Delay and SmallLastFrame.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.Experimental | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Sr48000 is the only sample rate listed.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {
            SampleRates.Sr48000
        };
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.FLTP
        };
        /// <summary>
        /// Lists exactly two layouts, mono and stereo.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
            ChannelLayouts.LayoutMono,
            ChannelLayouts.LayoutStereo
        };
        #endregion

        #region Static Properties
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat(key: "opus_delay", description: "Maximum delay in milliseconds", defaultValue: 360, flags: ConstFlags1, min: 2.5, max: 360),
            new OptionDefBool(key: "apply_phase_inv", description: "Apply intensity stereo phase inversion", defaultValue: true, defaultValueText: "True", flags: ConstFlags1),
        };
        #endregion

        #region Options
        /// <summary>
        /// Maximum delay in milliseconds
        /// </summary>
        [Description("Maximum delay in milliseconds")]
        [DefaultValue(360)]
        public float? opus_delay
        {
            // Uses the float view of the store, matching the OptionDefFloat under "opus_delay".
            get => Options.Float["opus_delay"];
            set => Options.Float["opus_delay"] = value;
        }
        /// <summary>
        /// Apply intensity stereo phase inversion
        /// </summary>
        [Description("Apply intensity stereo phase inversion")]
        [DefaultValue(true)]
        public bool? apply_phase_inv
        {
            // Uses the bool view of the store, matching the OptionDefBool under "apply_phase_inv".
            get => Options.Bool["apply_phase_inv"];
            set => Options.Bool["apply_phase_inv"] = value;
        }
        #endregion
    }
}
