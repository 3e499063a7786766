/*
 * Declares the libopus decoder and its one option. The constructor passes fixed metadata and
 * OptionDefinitions to the base; that collection holds a single boolean definition. The
 * apply_phase_inv property reads and writes that option through the base's Options.Bool store
 * under the same string key.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class libopus : AudioDecoderBase
    {
        #region Private fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "libopus";
        private const string ConstDescription = "libopus Opus";
        /// <summary>
        /// A raw number cast to GeneralCaps, not a named member.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)130;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// Two sample formats, passed to the base in this order: FLT first, then S16.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.FLT, SampleFormats.S16 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public libopus()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
                   ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Public properties    
        /// <summary>
        /// DefaultValue is component-model metadata only and does not set the value. The value true
        /// appears here, as the bool argument below and as the string "True", so keep all three in
        /// agreement.
        /// </summary>
        [Description("Apply intensity stereo phase inversion")]
        [DefaultValue(true)]
        public bool? apply_phase_inv
        {
            // The indexer key is the same string as the definition's name below, so rename both
            // together. The property is nullable, so it can return or store null.
            get { return Options.Bool["apply_phase_inv"]; }
            set { Options.Bool["apply_phase_inv"] = value; }
        }

        /// <summary>
        /// Option Definitions used to map AV Option properties from Decoders.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefBool(
                    "apply_phase_inv",
                    "Apply intensity stereo phase inversion",
                    true,
                    "True",
                    AvOptionFlags.AudioParam | AvOptionFlags.Decoding)
            };
        #endregion

    } //End of class libopus
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
