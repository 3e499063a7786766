/*
 * Describes the libvpx VP9 video encoder to the surrounding encoder framework: it supplies its
 * key, description, capability flags, an empty hardware-device list, the accepted pixel formats
 * and a static table of option definitions to the base constructor. Each public property is a
 * typed view over the base class's Options store, read and written by the same string key that
 * names an entry in OptionDefinitions. Enum-typed properties convert with nullable casts to and
 * from the stored int. Flag-typed properties convert through ParseAsFlags and ToFlagsString. A
 * property only lines up with its definition while both use the same key text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Sealed and marked serializable; it has no instance fields of its own, so every setting it
    /// exposes lives in the Options store inherited from VideoEncoderBase.
    /// </summary>
    [SuppressMessage("ReSharper", "SpecifyACultureInStringConversionExplicitly")]
    [Serializable]
    public sealed class LibVpxVp9 : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition and every enum or flag value in the table below is tagged with
        /// this same pair, marking it as an encoding-time video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// Identifier handed to the base constructor as the encoder's key; the description on the
        /// next line is handed over beside it.
        /// </summary>
        private const string ConstKey = "libvpx-vp9";
        private const string ConstDescription = "libvpx VP9";
        /// <summary>
        /// Capability bits reported to the base class; combined with bitwise OR, so each named
        /// capability is a separate bit in the stored value.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.FrameThreads | GeneralCaps.DelayCap;
        /// <summary>
        /// No threading capability bits are reported.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty array, so the encoder lists no hardware devices; it is static, so one instance is
        /// shared by every LibVpxVp9 object.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        /// <summary>
        /// Sixteen accepted input formats. The 8-bit planar formats carry Endian.None because each
        /// sample is one byte. The 10- and 12-bit formats carry Endian.LE because their samples
        /// take two bytes each. YUVA420P adds an alpha plane, and the GBRP entries are planar RGB
        /// at 8, 10 and 12 bits.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV420P, Media.Model.Enums.Endian.None),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUVA420P, Media.Model.Enums.Endian.None),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV422P, Media.Model.Enums.Endian.None),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV440P, Media.Model.Enums.Endian.None),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV444P, Media.Model.Enums.Endian.None),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV420P10, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV422P10, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV440P10, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV444P10, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV420P12, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV422P12, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV440P12, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.YUV444P12, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.GBRP, Media.Model.Enums.Endian.None),
            new PixelFormat(Media.Model.Enums.ColorFormats.GBRP10, Media.Model.Enums.Endian.LE),
            new PixelFormat(Media.Model.Enums.ColorFormats.GBRP12, Media.Model.Enums.Endian.LE),
        };

        /// <summary>
        ///     Content Aq modes
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public enum aq_modeEnum
        {
            /// <summary>
            ///     Aq not used
            /// </summary>
            [Description("Aq not used")]
            none = 0,
            /// <summary>
            ///     Variance based Aq
            /// </summary>
            [Description("Variance based Aq")]
            variance = 1,
            /// <summary>
            ///     Complexity based Aq
            /// </summary>
            [Description("Complexity based Aq")]
            complexity = 2,
            /// <summary>
            ///     Cyclic Refresh Aq
            /// </summary>
            [Description("Cyclic Refresh Aq")]
            cyclic = 3,
            /// <summary>
            ///     360 video Aq
            /// </summary>
            [Description("360 video Aq")]
            equator360 = 4,
        }

        /// <summary>
        /// Values 1 to 3 are the same ints the "arnr-type" definition lists. There is no zero
        /// member, so a cast of 0 or of the definition's -1 default gives an unnamed enum value.
        /// </summary>
        public enum arnr_typeEnum
        {
            /// <summary>
            ///     The backward value
            /// </summary>
            [Description("The backward value")]
            backward = 1,

            /// <summary>
            ///     The forward value
            /// </summary>
            [Description("The forward value")]
            forward = 2,

            /// <summary>
            ///     The centered value
            /// </summary>
            [Description("The centered value")]
            centered = 3
        }

        /// <summary>
        /// The numeric values do not follow the order of the names: good is 1000000 and realtime is
        /// 1. The property casts the stored int directly, so these numbers have to equal the ints
        /// in the "deadline" definition.
        /// </summary>
        public enum deadlineEnum
        {
            /// <summary>
            ///     The best value
            /// </summary>
            [Description("The best value")]
            best = 0,

            /// <summary>
            ///     The good value
            /// </summary>
            [Description("The good value")]
            good = 1000000,

            /// <summary>
            ///     The realtime value
            /// </summary>
            [Description("The realtime value")]
            realtime = 1
        }

        /// <summary>
        /// Bit flags that can be combined: default is bit 0 (1) and partitions is bit 1 (2), so
        /// both together give 3. Member names match the flag names in the "error-resilient"
        /// definition, which the string conversion in the property relies on.
        /// </summary>
        [Flags]
        public enum error_resilientEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            ///     Improve resiliency against losses of whole frames
            /// </summary>
            [Description("Improve resiliency against losses of whole frames")]
            @default = 1 << 0,

            /// <summary>
            ///     The frame partitions are independently decodable by the bool decoder, meaning that partitions can be decoded even
            ///     though earlier partitions have been lost. Note that intra prediction is still done over the partition boundary.
            /// </summary>
            [Description("The frame partitions are independently decodable by the bool decoder, meaning that partitions can be decoded even though earlier partitions have been lost. Note that intra prediction is still done over the partition boundary.")]
            partitions = 1 << 1
        }

        /// <summary>
        /// Same three values as deadlineEnum, used for the separate "quality" option, which lists
        /// the same ints.
        /// </summary>
        public enum qualityEnum
        {
            /// <summary>
            ///     The best value
            /// </summary>
            [Description("The best value")]
            best = 0,

            /// <summary>
            ///     The good value
            /// </summary>
            [Description("The good value")]
            good = 1000000,

            /// <summary>
            ///     The realtime value
            /// </summary>
            [Description("The realtime value")]
            realtime = 1
        }

        /// <summary>
        /// Values 0 and 1 match the "tune" definition's entries; only the int is stored, so the
        /// member names play no part in storage.
        /// </summary>
        public enum tuneEnum
        {
            /// <summary>
            ///     The psnr value
            /// </summary>
            [Description("The psnr value")]
            Psnr = 0,

            /// <summary>
            ///     The ssim value
            /// </summary>
            [Description("The ssim value")]
            ssim = 1
        }

        /// <summary>
        ///     Content tune modes
        /// </summary>
        public enum tune_contentEnum
        {
            /// <summary>
            ///     Regular video content
            /// </summary>
            [Description("Regular video content")]
            @default = 0,
            /// <summary>
            ///     Screen capture content
            /// </summary>
            [Description("Screen capture content")]
            screen = 1,
            /// <summary>
            ///     Film content; improves grain retention
            /// </summary>
            [Description("Film content; improves grain retention")]
            film = 2,
        }

        /// <summary>
        /// Bits 0 and 1 correspond to the "error_resilient" and "altref" flag names in the
        /// "vp8flags" definition; none is 0, meaning no bit set.
        /// </summary>
        [Flags]
        public enum vp8flagsEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            ///     Enable error resilience
            /// </summary>
            [Description("Enable error resilience")]
            error_resilient = 1 << 0,

            /// <summary>
            ///     Enable use of alternate reference frames (VP8/2-pass only)
            /// </summary>
            [Description("Enable use of alternate reference frames (VP8/2-pass only)")]
            altref = 1 << 1
        }

        /// <summary>
        /// Passes only static data to the base. OptionDefinitions is a static auto-property
        /// initializer, so it is built during type initialization, before any instance constructor
        /// runs, and is never null here.
        /// </summary>
        public LibVpxVp9()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// One shared collection built once for the type. Each entry gives the option name, help
        /// text, flags, default value and allowed range. Many integer options use -1 as both their
        /// default and their lowest allowed value. Some settings appear under two names with
        /// different ranges, such as "arnr-maxframes" (-1 upward) and "arnr_max_frames" (0 to 15),
        /// or "cpu-used" (-8 to 8) and "speed" (-16 to 16). The "deadline" and "quality" enum
        /// entries list the same three values.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("lag-in-frames", "Number of frames to look ahead for alternate reference frame selection", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: int.MaxValue),
            new OptionDefInt("arnr-maxframes", "altref noise reduction max frame count", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: int.MaxValue),
            new OptionDefInt("arnr-strength", "altref noise reduction filter strength", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: int.MaxValue),
            new OptionDefEnum("arnr-type", "altref noise reduction filter type",  flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: int.MaxValue, enumValues: new EnumValueCollection
            {
        {1, "backward", null, ConstFlags1},
        {2, "forward", null, ConstFlags1},
        {3, "centered", null, ConstFlags1}
    }),
            new OptionDefEnum("tune", "Tune the encoding to a specific scenario",  flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: int.MaxValue, enumValues: new EnumValueCollection
            {
        {0, "psnr", null, ConstFlags1},
        {1, "ssim", null, ConstFlags1}
    }),
            new OptionDefEnum("deadline", "Time to spend encoding, in microseconds.",  flags: ConstFlags1, defaultValue: 1000000, minValue: int.MinValue, maxValue: int.MaxValue, enumValues: new EnumValueCollection
            {
        {0, "best", null, ConstFlags1},
        {1000000, "good", null, ConstFlags1},
        {1, "realtime", null, ConstFlags1}
    }),
            new OptionDefFlags("error-resilient", "Error resilience configuration",  flags: ConstFlags1, flagValues: new FlagValueCollection {
        {"default", "Improve resiliency against losses of whole frames", ConstFlags1},
        {"partitions", "The frame partitions are independently decodable by the bool decoder, meaning that partitions can be decoded even though earlier partitions have been lost. Note that intra prediction is still done over the partition boundary.", ConstFlags1}
    }),
            new OptionDefInt("max-intra-rate", "Maximum I-frame bitrate (pct) 0=unlimited", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: int.MaxValue),
            new OptionDefInt("crf", "Select the quality for constant quality mode", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 63),
            new OptionDefInt("static-thresh", "A change threshold on blocks below which they will be skipped by the encoder", flags: ConstFlags1, defaultValue: 0, minValue: 0, maxValue: int.MaxValue),
            new OptionDefInt("drop-threshold", "Frame drop threshold", flags: ConstFlags1, defaultValue: 0, minValue: int.MinValue, maxValue: int.MaxValue),
            new OptionDefInt("noise-sensitivity", "Noise sensitivity", flags: ConstFlags1, defaultValue: 0, minValue: 0, maxValue: 4),
            new OptionDefInt("undershoot-pct", "Datarate undershoot (min) target (%)", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 100),
            new OptionDefInt("overshoot-pct", "Datarate overshoot (max) target (%)", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 1000),
            new OptionDefString("ts-parameters", "Temporal scaling configuration using a :-separated list of key=value parameters", flags: ConstFlags1),
            new OptionDefInt("auto-alt-ref", "Enable use of alternate reference frames (2-pass only)", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 6),
            new OptionDefInt("cpu-used", "Quality/Speed ratio modifier", flags: ConstFlags1, defaultValue: 1, minValue: -8, maxValue: 8),
            new OptionDefInt("lossless", "Lossless mode", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 1),
            new OptionDefInt("tile-columns", "Number of tile columns to use, log2", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 6),
            new OptionDefInt("tile-rows", "Number of tile rows to use, log2", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 2),
            new OptionDefBool("frame-parallel", "Enable frame parallel decodability features", defaultValue: null, valueAuto: "auto", flags: ConstFlags1),
            new OptionDefEnum("aq-mode", "adaptive quantization mode",  flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 4, enumValues: new EnumValueCollection
                {
        {0, "none", "Aq not used", ConstFlags1},
        {1, "variance", "Variance based Aq", ConstFlags1},
        {2, "complexity", "Complexity based Aq", ConstFlags1},
        {3, "cyclic", "Cyclic Refresh Aq", ConstFlags1},
        {4, "equator360", "360 video Aq", ConstFlags1}
    }),
            new OptionDefFloat("level", "Specify level", flags: ConstFlags1, defaultValue: -1.0, minValue: -1.0, maxValue: 6.2),
            new OptionDefBool("row-mt", "Row based multi-threading", defaultValue: null, valueAuto: "auto", flags: ConstFlags1),
            new OptionDefEnum("tune-content", "Tune content type",  flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 2, enumValues: new EnumValueCollection
                {
        {0, "default", "Regular video content", ConstFlags1},
        {1, "screen", "Screen capture content", ConstFlags1},
        {2, "film", "Film content; improves grain retention", ConstFlags1}
    }),
            new OptionDefInt("corpus-complexity", "corpus vbr complexity midpoint", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 10000),
            new OptionDefBool("enable-tpl", "Enable temporal dependency model", defaultValue: null, valueAuto: "auto", flags: ConstFlags1),
            new OptionDefInt("speed", "", flags: ConstFlags1, defaultValue: 1, minValue: -16, maxValue: 16),
            new OptionDefEnum("quality", "",  flags: ConstFlags1, defaultValue: 1000000, minValue: int.MinValue, maxValue: int.MaxValue, enumValues: new EnumValueCollection
            {
        {0, "best", null, ConstFlags1},
        {1000000, "good", null, ConstFlags1},
        {1, "realtime", null, ConstFlags1}
    }),
            new OptionDefFlags("vp8flags", "",  flags: ConstFlags1, flagValues: new FlagValueCollection {
        {"error_resilient", "enable error resilience", ConstFlags1},
        {"altref", "enable use of alternate reference frames (VP8/2-pass only)", ConstFlags1}
    }),
            new OptionDefInt("arnr_max_frames", "altref noise reduction max frame count", flags: ConstFlags1, defaultValue: 0, minValue: 0, maxValue: 15),
            new OptionDefInt("arnr_strength", "altref noise reduction filter strength", flags: ConstFlags1, defaultValue: 3, minValue: 0, maxValue: 6),
            new OptionDefInt("arnr_type", "altref noise reduction filter type", flags: ConstFlags1, defaultValue: 3, minValue: 1, maxValue: 3),
            new OptionDefInt("rc_lookahead", "Number of frames to look ahead for alternate reference frame selection", flags: ConstFlags1, defaultValue: 25, minValue: 0, maxValue: 25),
            new OptionDefInt("sharpness", "Increase sharpness at the expense of lower PSNR", flags: ConstFlags1, defaultValue: -1, minValue: -1, maxValue: 7),
    };

        /// <summary>
        /// The DefaultValue attributes on the properties mirror the default given to the matching
        /// definition; this one matches the -1 of "lag-in-frames".
        /// </summary>
        [Description("Number of frames to look ahead for alternate reference frame selection")]
        [DefaultValue(-1)]
        public int? lag_in_frames
        {
            get => Options.Int["lag-in-frames"];
            set => Options.Int["lag-in-frames"] = value;
        }

        [Description("Altref noise reduction max frame count")]
        [DefaultValue(-1)]
        public int? arnr_maxframes
        {
            get => Options.Int["arnr-maxframes"];
            set => Options.Int["arnr-maxframes"] = value;
        }

        [Description("Altref noise reduction filter strength")]
        [DefaultValue(-1)]
        public int? arnr_strength
        {
            get => Options.Int["arnr-strength"];
            set => Options.Int["arnr-strength"] = value;
        }

        /// <summary>
        /// A C# cast from int? to an enum accepts any int, so a stored value outside 1 to 3 comes
        /// back as an unnamed arnr_typeEnum value rather than failing; null stays null both ways.
        /// </summary>
        [Description("Altref noise reduction filter type")]
        [DefaultValue(-1)]
        public arnr_typeEnum? arnr_type
        {
            get => (arnr_typeEnum?)Options.Int["arnr-type"];
            set => Options.Int["arnr-type"] = (int?)value;
        }

        /// <summary>
        /// Stored under the lower-case key "tune" as the int 0 or 1.
        /// </summary>
        [Description("Tune the encoding to a specific scenario")]
        [DefaultValue(-1)]
        public tuneEnum? Tune
        {
            get => (tuneEnum?)Options.Int["tune"];
            set => Options.Int["tune"] = (int?)value;
        }

        /// <summary>
        /// 1000000 is the value of deadlineEnum.good, matching the definition's default.
        /// </summary>
        [Description("Time to spend encoding, in microseconds.")]
        [DefaultValue(1000000)]
        public deadlineEnum? deadline
        {
            get => (deadlineEnum?)Options.Int["deadline"];
            set => Options.Int["deadline"] = (int?)value;
        }

        /// <summary>
        /// Stored as a flag string rather than an int. The getter parses the stored text into
        /// error_resilientEnum bits, and the setter turns the enum back into text, so the member
        /// names must match the definition's flag names.
        /// </summary>
        [Description("Error resilience configuration")]
        [DefaultValue(null)]
        public error_resilientEnum? error_resilient
        {
            get => Options.Flags["error-resilient"].ParseAsFlags<error_resilientEnum>();
            set => Options.Flags["error-resilient"] = value.ToFlagsString();
        }

        /// <summary>
        /// Per the help text, 0 means no limit on I-frame bitrate rather than a zero rate.
        /// </summary>
        [Description("Maximum I-frame bitrate (pct) 0=unlimited")]
        [DefaultValue(-1)]
        public int? max_intra_rate
        {
            get => Options.Int["max-intra-rate"];
            set => Options.Int["max-intra-rate"] = value;
        }

        /// <summary>
        /// The definition allows -1 through 63.
        /// </summary>
        [Description("Select the quality for constant quality mode")]
        [DefaultValue(-1)]
        public int? Crf
        {
            get => Options.Int["crf"];
            set => Options.Int["crf"] = value;
        }

        /// <summary>
        /// Unlike most options here, the default and the minimum are 0 rather than -1.
        /// </summary>
        [Description("A change threshold on blocks below which they will be skipped by the encoder")]
        [DefaultValue(0)]
        public int? static_thresh
        {
            get => Options.Int["static-thresh"];
            set => Options.Int["static-thresh"] = value;
        }

        /// <summary>
        /// The definition allows the full int range, negatives included.
        /// </summary>
        [Description("Frame drop threshold")]
        [DefaultValue(0)]
        public int? drop_threshold
        {
            get => Options.Int["drop-threshold"];
            set => Options.Int["drop-threshold"] = value;
        }

        /// <summary>
        /// The definition allows 0 through 4.
        /// </summary>
        [Description("Noise sensitivity")]
        [DefaultValue(0)]
        public int? noise_sensitivity
        {
            get => Options.Int["noise-sensitivity"];
            set => Options.Int["noise-sensitivity"] = value;
        }

        /// <summary>
        /// Undershoot is capped at 100 percent in its definition, while the overshoot option below
        /// allows up to 1000.
        /// </summary>
        [Description("Datarate undershoot (min) target (%)")]
        [DefaultValue(-1)]
        public int? undershoot_pct
        {
            get => Options.Int["undershoot-pct"];
            set => Options.Int["undershoot-pct"] = value;
        }

        [Description("Datarate overshoot (max) target (%)")]
        [DefaultValue(-1)]
        public int? overshoot_pct
        {
            get => Options.Int["overshoot-pct"];
            set => Options.Int["overshoot-pct"] = value;
        }

        /// <summary>
        /// Plain string option with no DefaultValue attribute. Per its help text, the value has the
        /// form key1=value1:key2=value2, with key=value pairs separated by colons.
        /// </summary>
        [Description("Temporal scaling configuration using a :-separated list of key=value parameters")]
        public string ts_parameters
        {
            get => Options.String["ts-parameters"];
            set => Options.String["ts-parameters"] = value;
        }

        /// <summary>
        /// The definition allows -1 through 6.
        /// </summary>
        [Description("Enable use of alternate reference frames (2-pass only)")]
        [DefaultValue(-1)]
        public int? auto_alt_ref
        {
            get => Options.Int["auto-alt-ref"];
            set => Options.Int["auto-alt-ref"] = value;
        }

        /// <summary>
        /// Default 1, range -8 to 8; the separate "speed" option has its own key and a wider range.
        /// </summary>
        [Description("Quality/Speed ratio modifier")]
        [DefaultValue(1)]
        public int? cpu_used
        {
            get => Options.Int["cpu-used"];
            set => Options.Int["cpu-used"] = value;
        }

        /// <summary>
        /// The definition allows only -1, 0 and 1.
        /// </summary>
        [Description("Lossless mode")]
        [DefaultValue(-1)]
        public int? lossless
        {
            get => Options.Int["lossless"];
            set => Options.Int["lossless"] = value;
        }

        /// <summary>
        /// The value is a base-2 logarithm per the help text: 2 asks for 4 tile columns, and the
        /// maximum of 6 gives 64.
        /// </summary>
        [Description("Number of tile columns to use, log2")]
        [DefaultValue(-1)]
        public int? tile_columns
        {
            get => Options.Int["tile-columns"];
            set => Options.Int["tile-columns"] = value;
        }

        /// <summary>
        /// Also log2 and capped at 2, so at most 4 tile rows.
        /// </summary>
        [Description("Number of tile rows to use, log2")]
        [DefaultValue(-1)]
        public int? tile_rows
        {
            get => Options.Int["tile-rows"];
            set => Options.Int["tile-rows"] = value;
        }

        /// <summary>
        /// Tri-state: the definition has a null default and an "auto" value, and the property
        /// exposes it as bool? through Options.Bool.
        /// </summary>
        [Description("Enable frame parallel decodability features")]
        [DefaultValue(null)]
        public bool? frame_parallel
        {
            get => Options.Bool["frame-parallel"];
            set => Options.Bool["frame-parallel"] = value;
        }

        /// <summary>
        /// Stored as an int from -1 to 4; the -1 default has no aq_modeEnum member and reads back
        /// as an unnamed value.
        /// </summary>
        [Description("Adaptive quantization mode")]
        [DefaultValue(-1)]
        public aq_modeEnum? aq_mode
        {
            get => (aq_modeEnum?)Options.Int["aq-mode"];
            set => Options.Int["aq-mode"] = (int?)value;
        }

        /// <summary>
        /// Stored through Options.Float; the definition allows -1.0 through 6.2.
        /// </summary>
        [Description("Specify level")]
        [DefaultValue(-1)]
        public float? level
        {
            get => Options.Float["level"];
            set => Options.Float["level"] = value;
        }

        /// <summary>
        /// Same tri-state pattern as frame_parallel: null default, with "auto" as the definition's
        /// auto value.
        /// </summary>
        [Description("Row based multi-threading")]
        [DefaultValue(null)]
        public bool? row_mt
        {
            get => Options.Bool["row-mt"];
            set => Options.Bool["row-mt"] = value;
        }

        /// <summary>
        /// Range -1 to 2; values 0 to 2 match tune_contentEnum members.
        /// </summary>
        [Description("Tune content type")]
        [DefaultValue(-1)]
        public tune_contentEnum? tune_content
        {
            get => (tune_contentEnum?)Options.Int["tune-content"];
            set => Options.Int["tune-content"] = (int?)value;
        }

        /// <summary>
        /// The definition allows -1 through 10000.
        /// </summary>
        [Description("Corpus vbr complexity midpoint")]
        [DefaultValue(-1)]
        public int? corpus_complexity
        {
            get => Options.Int["corpus-complexity"];
            set => Options.Int["corpus-complexity"] = value;
        }

        /// <summary>
        /// Same tri-state pattern as row_mt and frame_parallel.
        /// </summary>
        [Description("Enable temporal dependency model")]
        [DefaultValue(null)]
        public bool? enable_tpl
        {
            get => Options.Bool["enable-tpl"];
            set => Options.Bool["enable-tpl"] = value;
        }

        /// <summary>
        /// The definition gives an empty help string, so this attribute is the only descriptive
        /// text for the option; range -16 to 16.
        /// </summary>
        [Description("The speed")]
        [DefaultValue(1)]
        public int? speed
        {
            get => Options.Int["speed"];
            set => Options.Int["speed"] = value;
        }

        /// <summary>
        /// Shares its three values with deadline but is stored under its own "quality" key.
        /// </summary>
        [Description("The quality")]
        [DefaultValue(1000000)]
        public qualityEnum? quality
        {
            get => (qualityEnum?)Options.Int["quality"];
            set => Options.Int["quality"] = (int?)value;
        }

        /// <summary>
        /// Same string-flag conversion as error_resilient, using the "vp8flags" names
        /// error_resilient and altref.
        /// </summary>
        [Description("The vp8flags")]
        [DefaultValue(null)]
        public vp8flagsEnum? vp8flags
        {
            get => Options.Flags["vp8flags"].ParseAsFlags<vp8flagsEnum>();
            set => Options.Flags["vp8flags"] = value.ToFlagsString();
        }

        /// <summary>
        /// Distinct from arnr_maxframes: a different key with default 0 and range 0 to 15.
        /// </summary>
        [Description("Altref noise reduction max frame count")]
        [DefaultValue(0)]
        public int? arnr_max_frames
        {
            get => Options.Int["arnr_max_frames"];
            set => Options.Int["arnr_max_frames"] = value;
        }
        
        /// <summary>
        /// Separate from lag_in_frames: its own key, with default and maximum both 25.
        /// </summary>
        [Description("Number of frames to look ahead for alternate reference frame selection")]
        [DefaultValue(25)]
        public int? rc_lookahead
        {
            get => Options.Int["rc_lookahead"];
            set => Options.Int["rc_lookahead"] = value;
        }

        /// <summary>
        /// The definition allows -1 through 7.
        /// </summary>
        [Description("Increase sharpness at the expense of lower PSNR")]
        [DefaultValue(-1)]
        public int? sharpness
        {
            get => Options.Int["sharpness"];
            set => Options.Int["sharpness"] = value;
        }

    }
}
