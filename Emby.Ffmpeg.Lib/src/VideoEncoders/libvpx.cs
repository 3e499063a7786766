using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

#nullable disable

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// The ffmpeg libvpx encoder.
    /// </summary>
    [Serializable]
    public sealed class libvpx : VideoEncoderBase
    {
        #region Data Members

        /// <summary>
        /// Every option definition and enum or flag value below carries these flags, marking it as
        /// an encoding option for video streams.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = (
            AvOptionFlags.Encoding |
            AvOptionFlags.VideoParam);

        /// <summary>
        /// This is passed to the base as the encoder key and matches the class name.
        /// </summary>
        private const string ConstKey = "libvpx";
        private const string ConstDescription = "libvpx VP8";
        /// <summary>
        /// Both capability sets go to the base unchanged. ThreadingCaps.None declares no threading
        /// capability.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// This is an empty array, so the encoder declares no hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new System.Collections.Generic.List<HardwareDevice>().ToArray();
        /// <summary>
        /// Only planar 4:2:0 formats are listed, with and without an alpha plane, both in normal
        /// byte order.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        [
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuva420p, Endian.Unspecified),
        ];

        #endregion

        #region Constructors

        /// <summary>
        /// OptionDefinitions is a static property initializer, so it is built before any instance
        /// exists, and every instance passes the same collection to the base constructor.
        /// </summary>
        [SuppressMessage("Style", "IDE0053:Use expression body for lambda expressions", Justification = "<Pending>")]
        public libvpx()
            : base(
                ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstHwDevices,
                ConstPixelFormats,
                OptionDefinitions)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <remarks>
        /// Option definitions define the options available on this instance.<br />
        /// <br />
        /// It allows:<br />
        /// Invoking valid options on instance.<br />
        /// Defining ways to process or validate options.<br / >
        /// Provide a secure definition for generation.<br />
        /// Enforce the proper options are set on instance.
        /// </remarks>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("lag-in-frames",
                "Number of frames to look ahead for alternate reference frame selection",
                -1,
                ConstFlags1,
                -1,
                int.MaxValue),
            new OptionDefInt("arnr-maxframes",
                "altref noise reduction max frame count",
                -1,
                ConstFlags1,
                -1,
                int.MaxValue),
            new OptionDefInt("arnr-strength",
                "altref noise reduction filter strength",
                -1,
                ConstFlags1,
                -1,
                int.MaxValue),
            new OptionDefEnum("arnr-type",
                "altref noise reduction filter type",
                -1,
                ConstFlags1,
                -1,
                int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 1, "backward", null, ConstFlags1 },
                    { 2, "forward", null, ConstFlags1 },
                    { 3, "centered", null, ConstFlags1 },
                }),
            new OptionDefEnum("tune",
                "Tune the encoding to a specific scenario",
                -1,
                ConstFlags1,
                -1,
                int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 0, "psnr", null, ConstFlags1 },
                    { 1, "ssim", null, ConstFlags1 },
                }),
            new OptionDefEnum("deadline",
                "Time to spend encoding, in microseconds.",
                1000000,
                ConstFlags1,
                int.MinValue,
                int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 0, "best", null, ConstFlags1 },
                    { 1000000, "good", null, ConstFlags1 },
                    { 1, "realtime", null, ConstFlags1 },
                }),
            new OptionDefFlags("error-resilient",
                "Error resilience configuration",
                null,
                ConstFlags1,
                new FlagValueCollection
                {
                    { "default", "Improve resiliency against losses of whole frames", ConstFlags1 },
                    { "partitions", "The frame partitions are independently decodable by the bool decoder, meaning that partitions can be decoded even though earlier partitions have been lost. Note that intra prediction is still done over the partition boundary.", ConstFlags1 },
                }),
            new OptionDefInt("max-intra-rate",
                "Maximum I-frame bitrate (pct) 0=unlimited",
                -1,
                ConstFlags1,
                -1,
                int.MaxValue),
            new OptionDefInt("crf",
                "Select the quality for constant quality mode",
                -1,
                ConstFlags1,
                -1,
                63),
            new OptionDefInt("static-thresh",
                "A change threshold on blocks below which they will be skipped by the encoder",
                0,
                ConstFlags1,
                0,
                int.MaxValue),
            new OptionDefInt("drop-threshold",
                "Frame drop threshold",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue),
            new OptionDefInt("noise-sensitivity",
                "Noise sensitivity",
                0,
                ConstFlags1,
                0,
                4),
            new OptionDefInt("undershoot-pct",
                "Datarate undershoot (min) target (%)",
                -1,
                ConstFlags1,
                -1,
                100),
            new OptionDefInt("overshoot-pct",
                "Datarate overshoot (max) target (%)",
                -1,
                ConstFlags1,
                -1,
                1000),
            new OptionDefString("ts-parameters",
                "Temporal scaling configuration using a :-separated list of key=value parameters",
                null,
                ConstFlags1),
            new OptionDefInt("auto-alt-ref",
                "Enable use of alternate reference frames (2-pass only)",
                -1,
                ConstFlags1,
                -1,
                2),
            new OptionDefInt("cpu-used",
                "Quality/Speed ratio modifier",
                1,
                ConstFlags1,
                -16,
                16),
            new OptionDefInt("speed",
                "",
                1,
                ConstFlags1,
                -16,
                16),
            new OptionDefEnum("quality",
                "",
                1000000,
                ConstFlags1,
                int.MinValue,
                int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 0, "best", null, ConstFlags1 },
                    { 1000000, "good", null, ConstFlags1 },
                    { 1, "realtime", null, ConstFlags1 },
                }),
            new OptionDefFlags("vp8flags",
                "",
                null,
                ConstFlags1,
                new FlagValueCollection
                {
                    { "error_resilient", "enable error resilience", ConstFlags1 },
                    { "altref", "enable use of alternate reference frames (VP8/2-pass only)", ConstFlags1 },
                }),
            new OptionDefInt("arnr_max_frames",
                "altref noise reduction max frame count",
                0,
                ConstFlags1,
                0,
                15),
            new OptionDefInt("arnr_strength",
                "altref noise reduction filter strength",
                3,
                ConstFlags1,
                0,
                6),
            new OptionDefInt("arnr_type",
                "altref noise reduction filter type",
                3,
                ConstFlags1,
                1,
                3),
            new OptionDefInt("rc_lookahead",
                "Number of frames to look ahead for alternate reference frame selection",
                25,
                ConstFlags1,
                0,
                25),
            new OptionDefInt("sharpness",
                "Increase sharpness at the expense of lower PSNR",
                -1,
                ConstFlags1,
                -1,
                7),
        };

        /// <summary>
        /// Gets or sets the lag in frames.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Number of frames to look ahead for alternate reference frame selection")]
        public int? lag_in_frames
        {
            // The key must match the definition name "lag-in-frames" exactly, hyphens included.
            // The similar look-ahead setting under "rc_lookahead" is a separate key with its own 0
            // through 25 range.
            get { return Options.Int["lag-in-frames"]; }
            set { Options.Int["lag-in-frames"] = value; }
        }

        /// <summary>
        /// Gets or sets the arnr maxframes.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Altref noise reduction max frame count")]
        public int? arnr_maxframes
        {
            // This hyphenated key accepts -1 up to int.MaxValue and defaults to -1. The
            // underscored key read by arnr_max_frames is a separate option limited to 0 through 15
            // with a default of 0. The two property names differ only by one underscore.
            get { return Options.Int["arnr-maxframes"]; }
            set { Options.Int["arnr-maxframes"] = value; }
        }

        /// <summary>
        /// Gets or sets the arnr strength.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Altref noise reduction filter strength")]
        public int? arnr_strength
        {
            // This hyphenated key accepts -1 up to int.MaxValue and defaults to -1.
            get { return Options.Int["arnr-strength"]; }
            set { Options.Int["arnr-strength"] = value; }
        }

        /// <summary>
        /// Gets or sets the arnr type.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Altref noise reduction filter type")]
        public arnr_typeEnum? arnr_type
        {
            // The cast keeps whatever integer is stored, including the default -1, which has no
            // named member. The definition's range runs from -1 to int.MaxValue, so it also admits
            // values beyond the named 1 to 3. The setter stores null as null and otherwise stores
            // the member's integer.
            get { return (arnr_typeEnum?)Options.Int["arnr-type"]; }
            set { Options.Int["arnr-type"] = value == null ? null : (int)value; }
        }

        /// <summary>
        /// Gets or sets the tune.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Tune the encoding to a specific scenario")]
        public tuneEnum? tune
        {
            // 0 is psnr and 1 is ssim. The default -1 has no named member, and the cast passes it
            // through unchanged.
            get { return (tuneEnum?)Options.Int["tune"]; }
            set { Options.Int["tune"] = value == null ? null : (int)value; }
        }

        /// <summary>
        /// Gets or sets the deadline.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(1000000)]
        [Description("Time to spend encoding, in microseconds.")]
        public deadlineEnum? deadline
        {
            // The numbers do not follow speed order: best is 0, realtime is 1 and good is 1000000,
            // which is also the option's default. The definition allows every int value, so any
            // stored integer passes through the cast whether or not it has a name.
            get { return (deadlineEnum?)Options.Int["deadline"]; }
            set { Options.Int["deadline"] = value == null ? null : (int)value; }
        }

        /// <summary>
        /// Gets or sets the error resilient.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(null)]
        [Description("Error resilience configuration")]
        public error_resilientEnum? error_resilient
        {
            // Flags are stored as a string. The names in the definition's FlagValueCollection,
            // "default" and "partitions", must match the enum member names. @default is the
            // verbatim form of the keyword, so that member's name is "default". Setting default |
            // partitions gives the value 3.
            get { return Options.Flags["error-resilient"].ParseAsFlags<error_resilientEnum>(); }
            set { Options.Flags["error-resilient"] = value.ToFlagsString<error_resilientEnum>(); }
        }

        /// <summary>
        /// Gets or sets the max intra rate.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Maximum I-frame bitrate (pct) 0=unlimited")]
        public int? max_intra_rate
        {
            // Per the definition's description, 0 means unlimited. The default is -1, and the
            // upper bound is int.MaxValue.
            get { return Options.Int["max-intra-rate"]; }
            set { Options.Int["max-intra-rate"] = value; }
        }

        /// <summary>
        /// Gets or sets the crf.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Select the quality for constant quality mode")]
        public int? crf
        {
            // This is limited to -1 through 63, and -1 is the default.
            get { return Options.Int["crf"]; }
            set { Options.Int["crf"] = value; }
        }

        /// <summary>
        /// Gets or sets the static thresh.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(0)]
        [Description("A change threshold on blocks below which they will be skipped by the encoder")]
        public int? static_thresh
        {
            // This cannot be negative. The default and lower bound are both 0.
            get { return Options.Int["static-thresh"]; }
            set { Options.Int["static-thresh"] = value; }
        }

        /// <summary>
        /// Gets or sets the drop threshold.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(0)]
        [Description("Frame drop threshold")]
        public int? drop_threshold
        {
            // Unlike most options here, this accepts the full int range, negatives included, and
            // defaults to 0.
            get { return Options.Int["drop-threshold"]; }
            set { Options.Int["drop-threshold"] = value; }
        }

        /// <summary>
        /// Gets or sets the noise sensitivity.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(0)]
        [Description("Noise sensitivity")]
        public int? noise_sensitivity
        {
            // This is limited to 0 through 4 and defaults to 0.
            get { return Options.Int["noise-sensitivity"]; }
            set { Options.Int["noise-sensitivity"] = value; }
        }

        /// <summary>
        /// Gets or sets the undershoot pct.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Datarate undershoot (min) target (%)")]
        public int? undershoot_pct
        {
            // This percentage is limited to -1 through 100, and -1 is the default.
            get { return Options.Int["undershoot-pct"]; }
            set { Options.Int["undershoot-pct"] = value; }
        }

        /// <summary>
        /// Gets or sets the overshoot pct.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Datarate overshoot (max) target (%)")]
        public int? overshoot_pct
        {
            // This percentage is limited to -1 through 1000, a wider ceiling than undershoot's
            // 100. The default is -1.
            get { return Options.Int["overshoot-pct"]; }
            set { Options.Int["overshoot-pct"] = value; }
        }

        /// <summary>
        /// Gets or sets the ts parameters.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [Description("Temporal scaling configuration using a :-separated list of key=value parameters")]
        public string ts_parameters
        {
            // This is free text with no range in its definition. It holds key=value pairs
            // separated by colons, in the form "a=1:b=2".
            get { return Options.String["ts-parameters"]; }
            set { Options.String["ts-parameters"] = value; }
        }

        /// <summary>
        /// Gets or sets the auto alt ref.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Enable use of alternate reference frames (2-pass only)")]
        public int? auto_alt_ref
        {
            // This is limited to -1 through 2. The definition describes it as taking effect with
            // two-pass encoding only.
            get { return Options.Int["auto-alt-ref"]; }
            set { Options.Int["auto-alt-ref"] = value; }
        }

        /// <summary>
        /// Gets or sets the cpu used.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(1)]
        [Description("Quality/Speed ratio modifier")]
        public int? cpu_used
        {
            // "cpu-used" and "speed" are separate keys with the same -16 through 16 range and the
            // same default of 1.
            get { return Options.Int["cpu-used"]; }
            set { Options.Int["cpu-used"] = value; }
        }

        /// <summary>
        /// Gets or sets the speed.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(1)]
        [Description("The speed")]
        public int? speed
        {
            // This is limited to -16 through 16 and defaults to 1, the same as "cpu-used" but
            // under its own key.
            get { return Options.Int["speed"]; }
            set { Options.Int["speed"] = value; }
        }

        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(1000000)]
        [Description("The quality")]
        public qualityEnum? quality
        {
            // This uses the same numeric mapping as deadline (best 0, realtime 1, good 1000000)
            // but is stored under its own "quality" key.
            get { return (qualityEnum?)Options.Int["quality"]; }
            set { Options.Int["quality"] = value == null ? null : (int)value; }
        }

        /// <summary>
        /// Gets or sets the vp8flags.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(null)]
        [Description("The vp8flags")]
        public vp8flagsEnum? vp8flags
        {
            // The flag names "error_resilient" and "altref" in the definition must match the enum
            // member names. Setting both flags gives 3.
            get { return Options.Flags["vp8flags"].ParseAsFlags<vp8flagsEnum>(); }
            set { Options.Flags["vp8flags"] = value.ToFlagsString<vp8flagsEnum>(); }
        }

        /// <summary>
        /// Gets or sets the arnr max frames.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(0)]
        [Description("Altref noise reduction max frame count")]
        public int? arnr_max_frames
        {
            // This key is limited to 0 through 15 and defaults to 0. It is separate from
            // "arnr-maxframes", which has a wider range and a default of -1.
            get { return Options.Int["arnr_max_frames"]; }
            set { Options.Int["arnr_max_frames"] = value; }
        }

        /// <summary>
        /// Gets or sets the lookahead.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(25)]
        [Description("Number of frames to look ahead for alternate reference frame selection")]
        public int? rc_lookahead
        {
            // The range is 0 through 25, and the default of 25 sits at its upper bound.
            get { return Options.Int["rc_lookahead"]; }
            set { Options.Int["rc_lookahead"] = value; }
        }

        /// <summary>
        /// Gets or sets the sharpness.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [DefaultValue(-1)]
        [Description("Increase sharpness at the expense of lower PSNR")]
        public int? sharpness
        {
            // This is limited to -1 through 7, and -1 is the default.
            get { return Options.Int["sharpness"]; }
            set { Options.Int["sharpness"] = value; }
        }

        #endregion

        #region Enums

        /// <summary>
        /// The arnr type enumeration.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        public enum arnr_typeEnum
        {
            /// <summary>
            /// The backward value.
            /// </summary>
            [Description("The backward value")]
            backward = 1,

            /// <summary>
            /// The forward value.
            /// </summary>
            [Description("The forward value")]
            forward = 2,

            /// <summary>
            /// The centered value.
            /// </summary>
            [Description("The centered value")]
            centered = 3,
        }

        /// <summary>
        /// The tune enumeration.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        public enum tuneEnum
        {
            /// <summary>
            /// The psnr value.
            /// </summary>
            [Description("The psnr value")]
            psnr = 0,

            /// <summary>
            /// The ssim value.
            /// </summary>
            [Description("The ssim value")]
            ssim = 1,
        }

        /// <summary>
        /// The deadline enumeration.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        public enum deadlineEnum
        {
            /// <summary>
            /// The best value.
            /// </summary>
            [Description("The best value")]
            best = 0,

            /// <summary>
            /// The good value.
            /// </summary>
            [Description("The good value")]
            good = 1000000,

            /// <summary>
            /// The realtime value.
            /// </summary>
            [Description("The realtime value")]
            realtime = 1,
        }

        /// <summary>
        /// The error resilient enumeration.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [Flags]
        public enum error_resilientEnum
        {
            /// <summary>
            /// No flag is set.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// The default.
            /// </summary>
            [Description("Improve resiliency against losses of whole frames")]
            @default = 1,

            /// <summary>
            /// The partitions.
            /// </summary>
            [Description("The frame partitions are independently decodable by the bool decoder, meaning that partitions can be decoded even though earlier partitions have been lost. Note that intra prediction is still done over the partition boundary.")]
            partitions = 2,
        }

        /// <summary>
        /// The quality enumeration.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        public enum qualityEnum
        {
            /// <summary>
            /// The best value.
            /// </summary>
            [Description("The best value")]
            best = 0,

            /// <summary>
            /// The good value.
            /// </summary>
            [Description("The good value")]
            good = 1000000,

            /// <summary>
            /// The realtime value.
            /// </summary>
            [Description("The realtime value")]
            realtime = 1,
        }

        /// <summary>
        /// The vp8flags enumeration.
        /// </summary>
        /// <seealso cref="OptionDefCollection">Option Defs</seealso>
        [Flags]
        public enum vp8flagsEnum
        {
            /// <summary>
            /// No flag is set.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// The error resilient.
            /// </summary>
            [Description("Enable error resilience")]
            error_resilient = 1,

            /// <summary>
            /// The altref.
            /// </summary>
            [Description("Enable use of alternate reference frames (VP8/2-pass only)")]
            altref = 2,
        }

        #endregion
    }
}
