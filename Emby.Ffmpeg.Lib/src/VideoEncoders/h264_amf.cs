/*
 * Describes the AMD AMF H.264 encoder to the shared ffmpeg option model. The constructor hands its
 * key, description, capability flags, hardware devices, pixel formats and a static table of option
 * definitions to VideoEncoderBase. Each public property is a typed view over the base class's
 * Options store, keyed by the same option name as its definition. Enum-typed properties go through
 * the integer indexer and cast to a nested enum, so each enum member's number must equal the
 * matching integer in OptionDefinitions. Bool and int properties pass straight through the Bool or
 * Int indexer.
 */
#pragma warning disable

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class h264_amf : VideoEncoderBase
    {
        /// <summary>
        /// Members map to the "coder" definition by number, not by declaration order: cabac is 1
        /// and cavlc is 2 even though cavlc is listed first, so reordering members is harmless but
        /// renumbering them breaks the cast in the coder property.
        /// </summary>
        public enum coderEnum
        {
            [Description("Automatic")]
            auto = 0,
            [Description("Context Adaptive Variable-Length Coding")]
            cavlc = 2,
            [Description("Context Adaptive Binary Arithmetic Coding")]
            cabac = 1
        }
        /// <summary>
        /// Each member's number is the H.264 level times ten, e.g. _4_1 = 41 matches the "4.1"
        /// entry of the level definition; auto = 0 is the definition's default.
        /// </summary>
        public enum levelEnum
        {
            [Description("The auto value")]
            auto = 0,
            [Description("The 1.0 value")]
            _1_0 = 10,
            [Description("The 1.1 value")]
            _1_1 = 11,
            [Description("The 1.2 value")]
            _1_2 = 12,
            [Description("The 1.3 value")]
            _1_3 = 13,
            [Description("The 2.0 value")]
            _2_0 = 20,
            [Description("The 2.1 value")]
            _2_1 = 21,
            [Description("The 2.2 value")]
            _2_2 = 22,
            [Description("The 3.0 value")]
            _3_0 = 30,
            [Description("The 3.1 value")]
            _3_1 = 31,
            [Description("The 3.2 value")]
            _3_2 = 32,
            [Description("The 4.0 value")]
            _4_0 = 40,
            [Description("The 4.1 value")]
            _4_1 = 41,
            [Description("The 4.2 value")]
            _4_2 = 42,
            [Description("The 5.0 value")]
            _5_0 = 50,
            [Description("The 5.1 value")]
            _5_1 = 51,
            [Description("The 5.2 value")]
            _5_2 = 52,
            [Description("The 6.0 value")]
            _6_0 = 60,
            [Description("The 6.1 value")]
            _6_1 = 61,
            [Description("The 6.2 value")]
            _6_2 = 62
        }
        /// <summary>
        /// Numbers are the profile identifiers used by the "profile" definition: 77 for main (the
        /// default), 100 for high, and 256 and 257 for the constrained variants, which lie outside
        /// the byte range of the first two.
        /// </summary>
        public enum profileEnum
        {
            [Description("The main value")]
            main = 77,
            [Description("The high value")]
            high = 100,
            [Description("The constrained_baseline value")]
            constrained_baseline = 256,
            [Description("The constrained_high value")]
            constrained_high = 257
        }
        /// <summary>
        /// speed = 1 is the default of the "quality" definition, so an untouched option reads as
        /// speed, not balanced.
        /// </summary>
        public enum qualityEnum
        {
            [Description("Prefer Speed")]
            speed = 1,
            [Description("Balanced")]
            balanced = 0,
            [Description("Prefer Quality")]
            quality = 2
        }
        /// <summary>
        /// The "rc" definition defaults to -1, which no member carries; if the store yields -1, the
        /// rc getter returns (rcEnum)-1, which is not null and equals none of these members.
        /// </summary>
        public enum rcEnum
        {
            [Description("Constant Quantization Parameter")]
            cqp = 0,
            [Description("Constant Bitrate")]
            cbr = 1,
            [Description("Peak Contrained Variable Bitrate")]
            vbr_peak = 2,
            [Description("Latency Constrained Variable Bitrate")]
            vbr_latency = 3
        }
        public enum usageEnum
        {
            [Description("Generic Transcoding")]
            transcoding = 0,
            [Description("The ultralowlatency value")]
            ultralowlatency = 1,
            [Description("The lowlatency value")]
            lowlatency = 2,
            [Description("Webcam")]
            webcam = 3
        }
        /// <summary>
        /// Applied only to the qp_i, qp_p and qp_b definitions; every other definition uses
        /// AvOptionFlags.None.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        /// <summary>
        /// Encoder key passed to the base class; the same text as the class name.
        /// </summary>
        private const string ConstKey = "h264_amf";

        private const string ConstDescription = "AMD AMF H.264 Encoder";

        /// <summary>
        /// Capability flags reported through the base class.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Truncated | GeneralCaps.ParamChange;

        /// <summary>
        /// None, so no threading capability is reported for this encoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Dxva2 is the only hardware device listed.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new[] { HardwareDevice.Dxva2 };

        /// <summary>
        /// Five accepted input formats; p010 is the only one with an explicit byte order
        /// (little-endian), the others are Endian.Unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new[] { new PixelFormat(ColorFormats.d3d11, Endian.Unspecified), new PixelFormat(ColorFormats.dxva2_vld, Endian.Unspecified), new PixelFormat(ColorFormats.nv12, Endian.Unspecified), new PixelFormat(ColorFormats.p010, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

        /// <summary>
        /// Static and shared by every instance. Each entry's first argument is the option key the
        /// properties below index by, so renaming one side without the other leaves a property
        /// reading a key with no definition. Enum entries list value, name, description and flags,
        /// and their numbers must stay equal to the nested enums' numbers.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("usage", "Encoder Usage", 0, AvOptionFlags.None, null, null, null, new EnumValueCollection { { 0, "transcoding", "Generic Transcoding", AvOptionFlags.None }, { 1, "ultralowlatency", "The ultralowlatency value", AvOptionFlags.None }, { 2, "lowlatency", "The lowlatency value", AvOptionFlags.None }, { 3, "webcam", "Webcam", AvOptionFlags.None } }),
            new OptionDefEnum("profile", "Profile", 77, AvOptionFlags.None, null, null, null, new EnumValueCollection { { 77, "main", "The main value", AvOptionFlags.None }, { 100, "high", "The high value", AvOptionFlags.None }, { 256, "constrained_baseline", "The constrained_baseline value", AvOptionFlags.None }, { 257, "constrained_high", "The constrained_high value", AvOptionFlags.None } }),
            new OptionDefEnum("level", "Profile Level", 0, AvOptionFlags.None, null, null, null, new EnumValueCollection { { 0, "auto", "The auto value", AvOptionFlags.None }, { 10, "1.0", "The 1.0 value", AvOptionFlags.None }, { 11, "1.1", "The 1.1 value", AvOptionFlags.None }, { 12, "1.2", "The 1.2 value", AvOptionFlags.None }, { 13, "1.3", "The 1.3 value", AvOptionFlags.None }, { 20, "2.0", "The 2.0 value", AvOptionFlags.None }, { 21, "2.1", "The 2.1 value", AvOptionFlags.None }, { 22, "2.2", "The 2.2 value", AvOptionFlags.None }, { 30, "3.0", "The 3.0 value", AvOptionFlags.None }, { 31, "3.1", "The 3.1 value", AvOptionFlags.None }, { 32, "3.2", "The 3.2 value", AvOptionFlags.None }, { 40, "4.0", "The 4.0 value", AvOptionFlags.None }, { 41, "4.1", "The 4.1 value", AvOptionFlags.None }, { 42, "4.2", "The 4.2 value", AvOptionFlags.None }, { 50, "5.0", "The 5.0 value", AvOptionFlags.None }, { 51, "5.1", "The 5.1 value", AvOptionFlags.None }, { 52, "5.2", "The 5.2 value", AvOptionFlags.None }, { 60, "6.0", "The 6.0 value", AvOptionFlags.None }, { 61, "6.1", "The 6.1 value", AvOptionFlags.None }, { 62, "6.2", "The 6.2 value", AvOptionFlags.None } }),
            new OptionDefEnum("quality", "Quality Preference", 1, AvOptionFlags.None, null, null, null, new EnumValueCollection { { 1, "speed", "Prefer Speed", AvOptionFlags.None }, { 0, "balanced", "Balanced", AvOptionFlags.None }, { 2, "quality", "Prefer Quality", AvOptionFlags.None } }),
            new OptionDefEnum("rc", "Rate Control Method", -1, AvOptionFlags.None, null, null, null, new EnumValueCollection { { 0, "cqp", "Constant Quantization Parameter", AvOptionFlags.None }, { 1, "cbr", "Constant Bitrate", AvOptionFlags.None }, { 2, "vbr_peak", "Peak Contrained Variable Bitrate", AvOptionFlags.None }, { 3, "vbr_latency", "Latency Constrained Variable Bitrate", AvOptionFlags.None } }),
            new OptionDefBool("enforce_hrd", "Enforce HRD", false, AvOptionFlags.None),
            new OptionDefBool("filler_data", "Filler Data Enable", false, AvOptionFlags.None),
            new OptionDefBool("vbaq", "Enable VBAQ", false, AvOptionFlags.None),
            new OptionDefBool("frame_skipping", "Rate Control Based Frame Skip", false, AvOptionFlags.None),
            new OptionDefInt("qp_i", "Quantization Parameter for I-Frame", -1, ConstFlags1),
            new OptionDefInt("qp_p", "Quantization Parameter for P-Frame", -1, ConstFlags1),
            new OptionDefInt("qp_b", "Quantization Parameter for B-Frame", -1, ConstFlags1),
            new OptionDefBool("preanalysis", "Pre-Analysis Mode", false, AvOptionFlags.None),
            new OptionDefInt("max_au_size", "Maximum Access Unit Size for rate control (in bits)", 0, AvOptionFlags.None),
            new OptionDefInt("header_spacing", "Header Insertion Spacing", -1, AvOptionFlags.None),
            new OptionDefInt("bf_delta_qp", "B-Picture Delta QP", 4, AvOptionFlags.None),
            new OptionDefBool("bf_ref", "Enable Reference to B-Frames", true, AvOptionFlags.None),
            new OptionDefInt("bf_ref_delta_qp", "Reference B-Picture Delta QP", 4, AvOptionFlags.None),
            new OptionDefInt("intra_refresh_mb", "Intra Refresh MBs Number Per Slot in Macroblocks", 0, AvOptionFlags.None),
            new OptionDefEnum("coder", "Coding Type", 0, AvOptionFlags.None, null, null, null, new EnumValueCollection { { 0, "auto", "Automatic", AvOptionFlags.None }, { 1, "cabac", "Context Adaptive Binary Arithmetic Coding", AvOptionFlags.None }, { 2, "cavlc", "Context Adaptive Variable-Length Coding", AvOptionFlags.None } }),
            new OptionDefBool("me_half_pel", "Enable ME Half Pixel", true, AvOptionFlags.None),
            new OptionDefBool("me_quarter_pel", "Enable ME Quarter Pixel", true, AvOptionFlags.None),
            new OptionDefBool("aud", "Inserts AU Delimiter NAL unit", false, AvOptionFlags.None),
            new OptionDefBool("log_to_dbg", "Enable AMF logging to debug output", false, AvOptionFlags.None)
        };

        /// <summary>
        /// No per-instance setup: all encoder metadata comes from the static members above.
        /// </summary>
        public h264_amf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// DefaultValue only describes the definition's default of 0 (transcoding); it does not
        /// write a value into Options.
        /// </summary>
        [Description("Encoder Usage")]
        [DefaultValue(0)]
        public usageEnum? usage
        {
            get
            {
                // Reads the raw integer; the cast below does no range check, so a stored 7 comes
                // back as (usageEnum)7.
                int? valueOrDefault = Options.Int["usage"];
                if (!valueOrDefault.HasValue)
                {
                    return null;
                }
                return (usageEnum?)valueOrDefault;
            }
            set
            {
                // Casting a null usageEnum? yields a null int?, so assigning null hands null to
                // the indexer.
                Options.Int["usage"] = (int?)value;
            }
        }
        /// <summary>
        /// Same integer-backed enum pattern as usage; DefaultValue 77 mirrors the definition's
        /// default, main.
        /// </summary>
        [Description("Profile")]
        [DefaultValue(77)]
        public profileEnum? profile
        {
            get
            {
                int? valueOrDefault = Options.Int["profile"];
                if (!valueOrDefault.HasValue)
                {
                    return null;
                }
                // No validation: any integer, such as 66, is returned as a profileEnum value with
                // no named member.
                return (profileEnum?)valueOrDefault;
            }
            set
            {
                Options.Int["profile"] = (int?)value;
            }
        }
        /// <summary>
        /// DefaultValue 0 corresponds to levelEnum.auto.
        /// </summary>
        [Description("Profile Level")]
        [DefaultValue(0)]
        public levelEnum? level
        {
            get
            {
                int? valueOrDefault = Options.Int["level"];
                if (!valueOrDefault.HasValue)
                {
                    return null;
                }
                return (levelEnum?)valueOrDefault;
            }
            set
            {
                // Writes the member's number, e.g. levelEnum._5_1 stores 51.
                Options.Int["level"] = (int?)value;
            }
        }
        /// <summary>
        /// DefaultValue 1 corresponds to qualityEnum.speed.
        /// </summary>
        [Description("Quality Preference")]
        [DefaultValue(1)]
        public qualityEnum? quality
        {
            get
            {
                int? valueOrDefault = Options.Int["quality"];
                if (!valueOrDefault.HasValue)
                {
                    return null;
                }
                return (qualityEnum?)valueOrDefault;
            }
            set
            {
                // Stores 0, 1 or 2 for balanced, speed or quality.
                Options.Int["quality"] = (int?)value;
            }
        }
        /// <summary>
        /// DefaultValue -1 matches the definition, but no rcEnum member has that number.
        /// </summary>
        [Description("Rate Control Method")]
        [DefaultValue(-1)]
        public rcEnum? rc
        {
            get
            {
                int? valueOrDefault = Options.Int["rc"];
                if (!valueOrDefault.HasValue)
                {
                    return null;
                }
                // A stored -1 is returned as (rcEnum)-1, not null; only a missing value from the
                // indexer gives null.
                return (rcEnum?)valueOrDefault;
            }
            set
            {
                Options.Int["rc"] = (int?)value;
            }
        }
        /// <summary>
        /// Bool-backed properties have no conversion: getter and setter pass bool? through
        /// Options.Bool unchanged.
        /// </summary>
        [Description("Enforce HRD")]
        [DefaultValue(false)]
        public bool? enforce_hrd
        {
            get
            {
                return Options.Bool["enforce_hrd"];
            }
            set
            {
                Options.Bool["enforce_hrd"] = value;
            }
        }
        /// <summary>
        /// Bool option; definition and attribute both default to false.
        /// </summary>
        [Description("Filler Data Enable")]
        [DefaultValue(false)]
        public bool? filler_data
        {
            get
            {
                return Options.Bool["filler_data"];
            }
            set
            {
                Options.Bool["filler_data"] = value;
            }
        }
        /// <summary>
        /// Bool option; definition and attribute both default to false.
        /// </summary>
        [Description("Enable VBAQ")]
        [DefaultValue(false)]
        public bool? vbaq
        {
            get
            {
                return Options.Bool["vbaq"];
            }
            set
            {
                Options.Bool["vbaq"] = value;
            }
        }
        /// <summary>
        /// Bool option; definition and attribute both default to false.
        /// </summary>
        [Description("Rate Control Based Frame Skip")]
        [DefaultValue(false)]
        public bool? frame_skipping
        {
            get
            {
                return Options.Bool["frame_skipping"];
            }
            set
            {
                Options.Bool["frame_skipping"] = value;
            }
        }
        /// <summary>
        /// One of the three options carrying ConstFlags1 (Encoding and VideoParam); the
        /// definition's default is -1.
        /// </summary>
        [Description("Quantization Parameter for I-Frame")]
        [DefaultValue(-1)]
        public int? qp_i
        {
            get
            {
                return Options.Int["qp_i"];
            }
            set
            {
                Options.Int["qp_i"] = value;
            }
        }
        /// <summary>
        /// Int option with ConstFlags1, default -1 like qp_i.
        /// </summary>
        [Description("Quantization Parameter for P-Frame")]
        [DefaultValue(-1)]
        public int? qp_p
        {
            get
            {
                return Options.Int["qp_p"];
            }
            set
            {
                Options.Int["qp_p"] = value;
            }
        }
        /// <summary>
        /// Int option with ConstFlags1, default -1 like qp_i and qp_p.
        /// </summary>
        [Description("Quantization Parameter for B-Frame")]
        [DefaultValue(-1)]
        public int? qp_b
        {
            get
            {
                return Options.Int["qp_b"];
            }
            set
            {
                Options.Int["qp_b"] = value;
            }
        }
        /// <summary>
        /// Bool option, default false.
        /// </summary>
        [Description("Pre-Analysis Mode")]
        [DefaultValue(false)]
        public bool? preanalysis
        {
            get
            {
                return Options.Bool["preanalysis"];
            }
            set
            {
                Options.Bool["preanalysis"] = value;
            }
        }
        /// <summary>
        /// Value is in bits per the definition; the default is 0.
        /// </summary>
        [Description("Maximum Access Unit Size for rate control (in bits)")]
        [DefaultValue(0)]
        public int? max_au_size
        {
            get
            {
                return Options.Int["max_au_size"];
            }
            set
            {
                Options.Int["max_au_size"] = value;
            }
        }
        /// <summary>
        /// Int option with a default of -1; no range is enforced by this property.
        /// </summary>
        [Description("Header Insertion Spacing")]
        [DefaultValue(-1)]
        public int? header_spacing
        {
            get
            {
                return Options.Int["header_spacing"];
            }
            set
            {
                Options.Int["header_spacing"] = value;
            }
        }
        /// <summary>
        /// Default 4 in both the attribute and the definition.
        /// </summary>
        [Description("B-Picture Delta QP")]
        [DefaultValue(4)]
        public int? bf_delta_qp
        {
            get
            {
                return Options.Int["bf_delta_qp"];
            }
            set
            {
                Options.Int["bf_delta_qp"] = value;
            }
        }
        /// <summary>
        /// One of three bool options that default to true, along with me_half_pel and
        /// me_quarter_pel.
        /// </summary>
        [Description("Enable Reference to B-Frames")]
        [DefaultValue(true)]
        public bool? bf_ref
        {
            get
            {
                return Options.Bool["bf_ref"];
            }
            set
            {
                Options.Bool["bf_ref"] = value;
            }
        }
        /// <summary>
        /// Default 4, like bf_delta_qp.
        /// </summary>
        [Description("Reference B-Picture Delta QP")]
        [DefaultValue(4)]
        public int? bf_ref_delta_qp
        {
            get
            {
                return Options.Int["bf_ref_delta_qp"];
            }
            set
            {
                Options.Int["bf_ref_delta_qp"] = value;
            }
        }
        /// <summary>
        /// Count in macroblocks per the definition; default 0.
        /// </summary>
        [Description("Intra Refresh MBs Number Per Slot in Macroblocks")]
        [DefaultValue(0)]
        public int? intra_refresh_mb
        {
            get
            {
                return Options.Int["intra_refresh_mb"];
            }
            set
            {
                Options.Int["intra_refresh_mb"] = value;
            }
        }
        /// <summary>
        /// Integer-backed enum like usage; DefaultValue 0 is coderEnum.auto.
        /// </summary>
        [Description("Coding Type")]
        [DefaultValue(0)]
        public coderEnum? coder
        {
            get
            {
                int? valueOrDefault = Options.Int["coder"];
                if (!valueOrDefault.HasValue)
                {
                    return null;
                }
                // Stored 1 returns cabac and stored 2 returns cavlc, following the numbers rather
                // than the enum's declaration order.
                return (coderEnum?)valueOrDefault;
            }
            set
            {
                // Writes the member's number, e.g. coderEnum.cavlc stores 2.
                Options.Int["coder"] = (int?)value;
            }
        }
        /// <summary>
        /// Defaults to true in both the attribute and the definition.
        /// </summary>
        [Description("Enable ME Half Pixel")]
        [DefaultValue(true)]
        public bool? me_half_pel
        {
            get
            {
                return Options.Bool["me_half_pel"];
            }
            set
            {
                Options.Bool["me_half_pel"] = value;
            }
        }
        /// <summary>
        /// Defaults to true, like me_half_pel.
        /// </summary>
        [Description("Enable ME Quarter Pixel")]
        [DefaultValue(true)]
        public bool? me_quarter_pel
        {
            get
            {
                return Options.Bool["me_quarter_pel"];
            }
            set
            {
                Options.Bool["me_quarter_pel"] = value;
            }
        }
        /// <summary>
        /// Bool option, default false.
        /// </summary>
        [Description("Inserts AU Delimiter NAL unit")]
        [DefaultValue(false)]
        public bool? aud
        {
            get
            {
                return Options.Bool["aud"];
            }
            set
            {
                Options.Bool["aud"] = value;
            }
        }
        /// <summary>
        /// Last entry of the table; bool option, default false.
        /// </summary>
        [Description("Enable AMF logging to debug output")]
        [DefaultValue(false)]
        public bool? log_to_dbg
        {
            get
            {
                return Options.Bool["log_to_dbg"];
            }
            set
            {
                Options.Bool["log_to_dbg"] = value;
            }
        }
    }
}
