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
    /// Class libopus.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class libopus : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Initializes a new instance of the <see cref="libopus"/> class.
        /// </summary>
        public libopus() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "libopus";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "libopus Opus";

        /// <summary>
        /// The general capabilities
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;

        /// <summary>
        /// The threading capabilities
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The sample rates
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {};

        /// <summary>
        /// The sample formats
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {SampleFormats.S16};

        /// <summary>
        /// The channel layout
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("application", "Intended application type", (int)applicationEnum.audio, ConstFlags1, 2048, 2051),
            new OptionDefFloat("frame_duration", "Duration of a frame in milliseconds", 20, ConstFlags1, 2.5, 60.0),
            new OptionDefInt("packet_loss", "Expected packet loss percentage", 0, ConstFlags1, 0, 100),
            new OptionDefBool("fec", "Enable inband FEC. Expected packet loss must be non-zero", false, ConstFlags1),
            new OptionDefInt("vbr", "Variable bit rate mode", (int)vbrEnum.on, ConstFlags1, 0, 2),
            new OptionDefInt("mapping_family", "Channel Mapping Family", -1, ConstFlags1, -1, 255),
            new OptionDefBool("apply_phase_inv", "Apply intensity stereo phase inversion", true, ConstFlags1)
        };

        /// <summary>
        /// Enum applicationEnum
        /// </summary>
        public enum applicationEnum
        {
            /// <summary>
            /// Favor improved speech intelligibility
            /// </summary>
            [Description("Favor improved speech intelligibility")]
            voip = 2048,

            /// <summary>
            /// Favor faithfulness to the input
            /// </summary>
            [Description("Favor faithfulness to the input")]
            audio = 2049,

            /// <summary>
            /// Restrict to only the lowest delay modes
            /// </summary>
            [Description("Restrict to only the lowest delay modes")]
            lowdelay = 2051,
        }

        /// <summary>
        /// Gets intended application type.
        /// </summary>
        /// <value>The application.</value>
        [Description("Intended application type")]
        [DefaultValue((int)applicationEnum.audio)]
        public applicationEnum? application
        {
            // The option is stored as an int and cast to the enum. The cast does not check the
            // value, so a stored integer other than 2048, 2049 or 2051 comes back as an undeclared
            // applicationEnum value, not null. The default is audio, 2049.
            get => (applicationEnum?) Options.Int["application"];
            // Null is written as null. A non-null value is written as its underlying number; for
            // example, voip becomes 2048.
            set => Options.Int["application"] = (int?) value;
        }

        /// <summary>
        /// Gets duration of a frame in milliseconds.
        /// </summary>
        /// <value>The frame_duration.</value>
        [Description("Duration of a frame in milliseconds")]
        [DefaultValue(20)]
        public float? frame_duration
        {
            // Only the listed durations are allowed: 2.5, 5, 10, 20, 40 and 60 milliseconds, with
            // a default of 20. A value such as 15 matches none of them.
            get => Options.Float["frame_duration"];
            set => Options.Float["frame_duration"] = value;
        }

        /// <summary>
        /// Gets expected packet loss percentage.
        /// </summary>
        /// <value>The packet_loss.</value>
        [Description("Expected packet loss percentage")]
        [DefaultValue(0)]
        public int? packet_loss
        {
            // This is a percentage from 0 to 100, with a default of 0. The fec option's
            // description requires this to be non-zero.
            get => Options.Int["packet_loss"];
            set => Options.Int["packet_loss"] = value;
        }

        /// <summary>
        /// Gets enable inband fec. expected packet loss must be non-zero.
        /// </summary>
        /// <value>The fec.</value>
        [Description("Enable inband FEC. Expected packet loss must be non-zero")]
        [DefaultValue(false)]
        public bool? fec
        {
            // Per its description, FEC needs a non-zero packet_loss. With packet_loss left at its
            // default of 0, set packet_loss first, for example to 10, before setting this to true.
            get => Options.Bool["fec"];
            set => Options.Bool["fec"] = value;
        }

        /// <summary>
        /// Enum vbrEnum
        /// </summary>
        public enum vbrEnum
        {
            /// <summary>
            /// Use constant bit rate
            /// </summary>
            [Description("Use constant bit rate")]
            off = 0,

            /// <summary>
            /// Use variable bit rate
            /// </summary>
            [Description("Use variable bit rate")]
            on = 1,

            /// <summary>
            /// Use constrained VBR
            /// </summary>
            [Description("Use constrained VBR")]
            constrained = 2,
        }

        /// <summary>
        /// Gets variable bit rate mode.
        /// </summary>
        /// <value>The vbr.</value>
        [Description("Variable bit rate mode")]
        [DefaultValue((int)vbrEnum.on)]
        public vbrEnum? vbr
        {
            // This uses the same unchecked cast as application. The allowed stored values are 0
            // for off, 1 for on and 2 for constrained, and the default is on.
            get => (vbrEnum?) Options.Int["vbr"];
            set => Options.Int["vbr"] = (int?) value;
        }

        /// <summary>
        /// Gets channel mapping family.
        /// </summary>
        /// <value>The mapping_family.</value>
        [Description("Channel Mapping Family")]
        [DefaultValue(-1)]
        public int? mapping_family
        {
            // This is a plain integer from -1 to 255, with the lowest value, -1, as the default.
            get => Options.Int["mapping_family"];
            set => Options.Int["mapping_family"] = value;
        }

        /// <summary>
        /// Gets apply intensity stereo phase inversion.
        /// </summary>
        /// <value>The apply_phase_inv.</value>
        [Description("Apply intensity stereo phase inversion")]
        [DefaultValue(true)]
        public bool? apply_phase_inv
        {
            // Defaults to true, so phase inversion is applied unless false is written.
            get => Options.Bool["apply_phase_inv"];
            set => Options.Bool["apply_phase_inv"] = value;
        }

        #endregion Public Properties
    }
}
