/*
 * Describes the MPEG-2 video encoder to the option framework. It holds a fixed identity, a
 * capability set, the two planar YUV pixel formats it accepts, and a static table of option
 * definitions with their defaults and ranges. The constructor passes those constants and the
 * shared table to VideoEncoderBase. Each public property is a typed view onto one entry of the
 * inherited Options store, keyed by the same name as its definition. A property and a lookup by
 * option name therefore reach the same stored value. Enum options convert between the stored
 * integer and a nested enum, and mpv_flags converts between a flags enum and a stored flags string
 * through FlagsConverter.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    /// <summary>
    /// https://ffmpeg.org/ffmpeg-all.html#mpeg2
    /// </summary>
    [Serializable]
    public sealed class mpeg2video : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition, enum value and flag value in the table below is tagged with
        /// these flags, so each one is marked as both a video parameter and an encoding option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;

        /// <summary>
        /// Key handed to the base constructor; it has the same text as the class name.
        /// </summary>
        private const string ConstKey = "mpeg2video";
        private const string ConstDescription = "MPEG-2 video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;

        /// <summary>
        /// Empty array, so the encoder reports no hardware devices. Because the field is static
        /// readonly, every instance passes this same array object to the base.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        /// <summary>
        /// Both accepted formats use unspecified endianness. Every instance shares this one static
        /// array, so a change to an element would show up in all encoders of this type.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified)
        };

        /// <summary>
        /// OptionDefinitions is a static property with an initializer, so the table is fully built
        /// before any instance constructor runs. The base therefore always receives the populated
        /// collection here.
        /// </summary>
        public mpeg2video()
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

        /// <summary>
        /// Static table giving each option its name, help text, default, flags and allowed range.
        /// One collection object is shared by all instances. Each typed property below reads and
        /// writes Options under exactly the name used here. If an entry is renamed without changing
        /// the matching indexer key, the property and the definition no longer refer to the same
        /// option. In the boolean entries, the string after defaultValue is the textual form of
        /// that same default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefString(
                "gop_timecode",
                "MPEG GOP Timecode in hh:mm:ss[:;.]ff format. Overrides timecode_frame_start.",
                flags: ConstFlags1),

            new OptionDefBool(
                "drop_frame_timecode",
                "Timecode is in drop frame format.",
                defaultValue: false,
                "False",
                flags: ConstFlags1),

            new OptionDefBool(
                "scan_offset",
                "Reserve space for SVCD scan offset user data.",
                defaultValue: false,
                "False",
                flags: ConstFlags1),

            new OptionDefInt64(
                "timecode_frame_start",
                "GOP timecode frame start number, in non-drop-frame format",
                defaultValue: -1,
                flags: ConstFlags1,
                min: -1,
                max: long.MaxValue),

            new OptionDefInt(
                "b_strategy",
                "Strategy to choose between I/P/B-frames",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 2),

            new OptionDefInt(
                "b_sensitivity",
                "Adjust sensitivity of b_frame_strategy 1",
                defaultValue: 40,
                flags: ConstFlags1,
                min: 1,
                max: int.MaxValue),

            new OptionDefInt(
                "brd_scale",
                "Downscale frames for dynamic B-frame decision",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 3),

            new OptionDefBool(
                "intra_vlc",
                "Use MPEG-2 intra VLC table.",
                defaultValue: false,
                "False",
                flags: ConstFlags1),

            new OptionDefBool(
                "non_linear_quant",
                "Use nonlinear quantizer.",
                defaultValue: false,
                "False",
                flags: ConstFlags1),

            new OptionDefBool(
                "alternate_scan",
                "Enable alternate scantable.",
                defaultValue: false,
                "False",
                flags: ConstFlags1),

            new OptionDefBool(
                "a53cc",
                "Use A53 Closed Captions (if available)",
                defaultValue: true,
                "True",
                flags: ConstFlags1),

            new OptionDefEnum(
                "seq_disp_ext",
                "Write sequence_display_extension blocks.",
                defaultValue: -1,
                flags: ConstFlags1,
                min: -1,
                max: 1,
                null,
                new EnumValueCollection
                {
                    { -1, "auto", null, ConstFlags1 },
                    { 0, "never", null, ConstFlags1 },
                    { 1, "always", null, ConstFlags1 },
                }),

            new OptionDefEnum(
                "video_format",
                "Video_format in the sequence_display_extension indicating the source of the video.",
                defaultValue: 5,
                flags: ConstFlags1,
                min: 0,
                max: 7,
                null,
                new EnumValueCollection
                {
                    { 0, "component", null, ConstFlags1 },
                    { 1, "pal", null, ConstFlags1 },
                    { 2, "ntsc", null, ConstFlags1 },
                    { 3, "secam", null, ConstFlags1 },
                    { 4, "mac", null, ConstFlags1 },
                    { 5, "unspecified", null, ConstFlags1 },
                }),

            new OptionDefFlags(
                "mpv_flags",
                "Flags common for all mpegvideo-based encoders.",
                null,
                ConstFlags1,
                new FlagValueCollection
                {
                    { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                    { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                    { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                    { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                    { "naq", "normalize adaptive quantization", ConstFlags1 },
                    { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 },
                }),

            new OptionDefInt(
                "luma_elim_threshold",
                "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "chroma_elim_threshold",
                "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "quantizer_noise_shaping",
                "",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt(
                "error_rate",
                "Simulate errors in the bitstream to test error concealment.",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefFloat(
                "qsquish",
                "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 99),

            new OptionDefFloat(
                "rc_qmod_amp",
                "experimental quantizer modulation",
                defaultValue: 0,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue),

            new OptionDefInt(
                "rc_qmod_freq",
                "experimental quantizer modulation",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefString(
                "rc_eq",
                "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.",
                flags: ConstFlags1),

            new OptionDefFloat(
                "rc_init_cplx",
                "initial complexity for 1-pass encoding",
                defaultValue: 0,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue),

            new OptionDefFloat(
                "rc_buf_aggressivity",
                "currently useless",
                defaultValue: 1.0f,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue),

            new OptionDefFloat(
                "border_mask",
                "increase the quantizer for macroblocks close to borders",
                defaultValue: 0,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue),

            new OptionDefInt(
                "lmin",
                "minimum Lagrange factor (VBR)",
                defaultValue: 236,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt(
                "lmax",
                "maximum Lagrange factor (VBR)",
                defaultValue: 3658,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt(
                "skip_threshold",
                "Frame skip threshold",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "skip_factor",
                "Frame skip factor",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "skip_exp",
                "Frame skip exponent",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefEnum(
                "skip_cmp",
                "Frame skip compare function",
                defaultValue: 13,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 0, "sad", "Sum of absolute differences, fast", ConstFlags1 },
                    { 1, "sse", "Sum of squared errors", ConstFlags1 },
                    { 2, "satd", "Sum of absolute Hadamard transformed differences", ConstFlags1 },
                    { 3, "dct", "Sum of absolute DCT transformed differences", ConstFlags1 },
                    { 4, "psnr", "Sum of squared quantization errors, low quality", ConstFlags1 },
                    { 5, "bit", "Number of bits needed for the block", ConstFlags1 },
                    { 6, "rd", "Rate distortion optimal, slow", ConstFlags1 },
                    { 7, "zero", "Zero", ConstFlags1 },
                    { 8, "vsad", "Sum of absolute vertical differences", ConstFlags1 },
                    { 9, "vsse", "Sum of squared vertical differences", ConstFlags1 },
                    { 10, "nsse", "Noise preserving sum of squared differences", ConstFlags1 },
                    { 14, "dct264", null, ConstFlags1 },
                    { 13, "dctmax", null, ConstFlags1 },
                    { 256, "chroma", null, ConstFlags1 },
                    { 15, "msad", "Sum of absolute differences, median predicted", ConstFlags1 },
                }),

            new OptionDefInt(
                "sc_threshold",
                "Scene change threshold",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "noise_reduction",
                "Noise reduction",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "ps",
                "RTP payload size in bytes",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefEnum(
                "motion_est",
                "motion estimation algorithm",
                defaultValue: 1,
                flags: ConstFlags1,
                min: 0,
                max: 2,
                null,
                new EnumValueCollection
                {
                    { 0, "zero", null, ConstFlags1 },
                    { 1, "epzs", null, ConstFlags1 },
                    { 2, "xone", null, ConstFlags1 },
                }),

            new OptionDefInt(
                "mepc",
                "Motion estimation bitrate penalty compensation (1.0 = 256)",
                defaultValue: 256,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "mepre",
                "pre motion estimation",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue),

            new OptionDefInt(
                "intra_penalty",
                "Penalty for intra blocks in block decision",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0),
        };

        /// <summary>
        /// Plain string option with no default or range in its definition. A null value passes
        /// straight through to the string store in both directions.
        /// </summary>
        [Description("MPEG GOP Timecode in hh:mm:ss[:;.]ff format. Overrides timecode_frame_start.")]
        public string? gop_timecode
        {
            get => Options.String["gop_timecode"];
            set => Options.String["gop_timecode"] = value;
        }

        /// <summary>
        /// Nullable, so the property has three states: true, false, or null when nothing is held.
        /// The definition's default is false, and its text form is "False".
        /// </summary>
        [Description("Timecode is in drop frame format.")]
        [DefaultValue(false)]
        public bool? drop_frame_timecode
        {
            get => Options.Bool["drop_frame_timecode"];
            set => Options.Bool["drop_frame_timecode"] = value;
        }

        [Description("Reserve space for SVCD scan offset user data.")]
        [DefaultValue(false)]
        public bool? scan_offset
        {
            get => Options.Bool["scan_offset"];
            set => Options.Bool["scan_offset"] = value;
        }

        /// <summary>
        /// Stored as a 64-bit integer. In the definition, -1 is both the default and the minimum,
        /// so the default sits at the floor of the range. Any value from 0 up to long.MaxValue is
        /// also accepted.
        /// </summary>
        [Description("GOP timecode frame start number, in non-drop-frame format")]
        [DefaultValue(-1)]
        public long? timecode_frame_start
        {
            get => Options.Int64["timecode_frame_start"];
            set => Options.Int64["timecode_frame_start"] = value;
        }

        /// <summary>
        /// The definition limits this to 0, 1 or 2, and the default is 0.
        /// </summary>
        [Description("Strategy to choose between I/P/B-frames")]
        [DefaultValue(0)]
        public int? b_strategy
        {
            get => Options.Int["b_strategy"];
            set => Options.Int["b_strategy"] = value;
        }

        /// <summary>
        /// The definition's minimum is 1, so 0 lies outside its range even though 0 is the default
        /// of several neighbouring options. The default here is 40.
        /// </summary>
        [Description("Adjust sensitivity of b_frame_strategy 1")]
        [DefaultValue(40)]
        public int? b_sensitivity
        {
            get => Options.Int["b_sensitivity"];
            set => Options.Int["b_sensitivity"] = value;
        }

        /// <summary>
        /// The definition limits this to 0 through 3, and the default is 0.
        /// </summary>
        [Description("Downscale frames for dynamic B-frame decision")]
        [DefaultValue(0)]
        public int? brd_scale
        {
            get => Options.Int["brd_scale"];
            set => Options.Int["brd_scale"] = value;
        }

        /// <summary>
        /// This and the next two boolean options all default to false, with "False" as their text
        /// form.
        /// </summary>
        [Description("Use MPEG-2 intra VLC table.")]
        [DefaultValue(false)]
        public bool? intra_vlc
        {
            get => Options.Bool["intra_vlc"];
            set => Options.Bool["intra_vlc"] = value;
        }

        [Description("Use nonlinear quantizer.")]
        [DefaultValue(false)]
        public bool? non_linear_quant
        {
            get => Options.Bool["non_linear_quant"];
            set => Options.Bool["non_linear_quant"] = value;
        }

        [Description("Enable alternate scantable.")]
        [DefaultValue(false)]
        public bool? alternate_scan
        {
            get => Options.Bool["alternate_scan"];
            set => Options.Bool["alternate_scan"] = value;
        }

        /// <summary>
        /// The only boolean option in this encoder whose default is true; its definition carries
        /// the matching text "True".
        /// </summary>
        [Description("Use A53 Closed Captions (if available)")]
        [DefaultValue(true)]
        public bool? a53cc
        {
            get => Options.Bool["a53cc"];
            set => Options.Bool["a53cc"] = value;
        }

        /// <summary>
        /// The definition's range is -1 to 1 with default -1, which covers exactly the three
        /// members of seq_disp_extEnum.
        /// </summary>
        [Description("Write sequence_display_extension blocks.")]
        [DefaultValue(-1)]
        public seq_disp_extEnum? seq_disp_ext
        {
            // A nullable cast in each direction: a stored 1 reads back as always, and a stored
            // null reads back as a null enum rather than auto.
            get => (seq_disp_extEnum?)Options.Int["seq_disp_ext"];
            set => Options.Int["seq_disp_ext"] = (int?)value;
        }

        /// <summary>
        /// Each member has an explicit value equal to the integer in the definition's
        /// EnumValueCollection, so casts line up with the stored numbers.
        /// </summary>
        public enum seq_disp_extEnum
        {
            [Description("The auto value")]
            auto = -1,

            [Description("The never value")]
            never = 0,

            [Description("The always value")]
            always = 1,
        }

        /// <summary>
        /// Default 5 maps to video_formatEnum.unspecified through the same integer cast used by the
        /// other enum options.
        /// </summary>
        [Description("Video_format in the sequence_display_extension indicating the source of the video.")]
        [DefaultValue(5)]
        public video_formatEnum? video_format
        {
            get => (video_formatEnum?)Options.Int["video_format"];
            set => Options.Int["video_format"] = (int?)value;
        }

        /// <summary>
        /// Values 0 to 5 match the integers and names in the definition's EnumValueCollection one
        /// to one.
        /// </summary>
        public enum video_formatEnum
        {
            [Description("The component value")]
            component = 0,

            [Description("The pal value")]
            pal = 1,

            [Description("The ntsc value")]
            ntsc = 2,

            [Description("The secam value")]
            secam = 3,

            [Description("The mac value")]
            mac = 4,

            [Description("The unspecified value")]
            unspecified = 5,
        }

        /// <summary>
        /// Stored in Options.Flags rather than as an integer. On read, FlagsConverter parses the
        /// stored value into mpv_flagsEnum; on write, it formats the enum back for storage.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]);
            set => Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString<mpv_flagsEnum>(value);
        }

        /// <summary>
        /// Each flag is a distinct power of two, so several can be combined with a bitwise OR. For
        /// example, skip_rd | naq is 1 | 16 = 17. Apart from none, the member names match the
        /// entries of the definition's FlagValueCollection.
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum
        {
            /// <summary>
            /// Zero value with no bits set, representing an empty combination.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            [Description("RD optimal MB level residual skipping")]
            skip_rd = (1 << 0),

            [Description("Strictly enforce gop size")]
            strict_gop = (1 << 1),

            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = (1 << 2),

            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = (1 << 3),

            [Description("Normalize adaptive quantization")]
            naq = (1 << 4),

            [Description("Always try a mb with mv=<0,0>")]
            mv0 = (1 << 5),
        }

        /// <summary>
        /// The definition's range spans all of int, so any value, negative ones included, is within
        /// range. The default is 0.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold
        {
            get => Options.Int["luma_elim_threshold"];
            set => Options.Int["luma_elim_threshold"] = value;
        }

        /// <summary>
        /// Same unbounded int range and zero default as the luma threshold above.
        /// </summary>
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold
        {
            get => Options.Int["chroma_elim_threshold"];
            set => Options.Int["chroma_elim_threshold"] = value;
        }

        /// <summary>
        /// The definition gives this option an empty help string, so the attribute supplies a
        /// generic description. The range starts at 0 and has no upper limit short of int.MaxValue.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping
        {
            get => Options.Int["quantizer_noise_shaping"];
            set => Options.Int["quantizer_noise_shaping"] = value;
        }

        /// <summary>
        /// The minimum is 0, so negative rates fall outside the definition's range. The default is
        /// 0.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate
        {
            get => Options.Int["error_rate"];
            set => Options.Int["error_rate"] = value;
        }

        /// <summary>
        /// Float option limited to 0 through 99, default 0.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish
        {
            get => Options.Float["qsquish"];
            set => Options.Float["qsquish"] = value;
        }

        /// <summary>
        /// Paired with rc_qmod_freq below. This half is a float and the other an int; both default
        /// to 0 and both accept their type's full range.
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp
        {
            get => Options.Float["rc_qmod_amp"];
            set => Options.Float["rc_qmod_amp"] = value;
        }

        /// <summary>
        /// Integer counterpart of rc_qmod_amp, with an unbounded int range and default 0.
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq
        {
            get => Options.Int["rc_qmod_freq"];
            set => Options.Int["rc_qmod_freq"] = value;
        }

        /// <summary>
        /// Free-form string: its definition declares no default and no range, so the text is stored
        /// without any range check.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string? rc_eq
        {
            get => Options.String["rc_eq"];
            set => Options.String["rc_eq"] = value;
        }

        /// <summary>
        /// Float with default 0 and the full float range.
        /// </summary>
        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx
        {
            get => Options.Float["rc_init_cplx"];
            set => Options.Float["rc_init_cplx"] = value;
        }

        /// <summary>
        /// The only float option here whose default is nonzero: the definition uses 1.0f, which the
        /// attribute writes as 1.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity
        {
            get => Options.Float["rc_buf_aggressivity"];
            set => Options.Float["rc_buf_aggressivity"] = value;
        }

        /// <summary>
        /// Float with default 0 and the full float range.
        /// </summary>
        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask
        {
            get => Options.Float["border_mask"];
            set => Options.Float["border_mask"] = value;
        }

        /// <summary>
        /// Default 236, minimum 0. The range of lmin and the range of lmax are each checked on
        /// their own.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin
        {
            get => Options.Int["lmin"];
            set => Options.Int["lmin"] = value;
        }

        /// <summary>
        /// Default 3658, minimum 0, upper bound int.MaxValue.
        /// </summary>
        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax
        {
            get => Options.Int["lmax"];
            set => Options.Int["lmax"] = value;
        }

        /// <summary>
        /// This option and the next two make a set of frame skip settings. Each has default 0 and
        /// the full int range.
        /// </summary>
        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold
        {
            get => Options.Int["skip_threshold"];
            set => Options.Int["skip_threshold"] = value;
        }

        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor
        {
            get => Options.Int["skip_factor"];
            set => Options.Int["skip_factor"] = value;
        }

        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp
        {
            get => Options.Int["skip_exp"];
            set => Options.Int["skip_exp"] = value;
        }

        /// <summary>
        /// Default 13 maps to skip_cmpEnum.dctmax through the integer cast.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp
        {
            // The cast accepts any stored int, since the definition's range is the full int range.
            get => (skip_cmpEnum?)Options.Int["skip_cmp"];
            set => Options.Int["skip_cmp"] = (int?)value;
        }

        /// <summary>
        /// Members with no explicit value count up from 0, so sad is 0, sse is 1 and so on through
        /// nsse at 10. These match the definition's integers. The remaining members carry explicit
        /// values, so their order of declaration does not change the numbers.
        /// </summary>
        public enum skip_cmpEnum
        {
            [Description("Sum of absolute differences, fast")]
            sad,

            [Description("Sum of squared errors")]
            sse,

            [Description("Sum of absolute Hadamard transformed differences")]
            satd,

            [Description("Sum of absolute DCT transformed differences")]
            dct,

            [Description("Sum of squared quantization errors, low quality")]
            psnr,

            [Description("Number of bits needed for the block")]
            bit,

            [Description("Rate distortion optimal, slow")]
            rd,

            [Description("Zero")]
            zero,

            [Description("Sum of absolute vertical differences")]
            vsad,

            [Description("Sum of squared vertical differences")]
            vsse,

            [Description("Noise preserving sum of squared differences")]
            nsse,

            /// <summary>
            /// Explicit numbering resumes here. The values 11 and 12 are skipped, so no member maps
            /// to them.
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,

            /// <summary>
            /// Declared after dct264 but numbered 13, one below it. This is the value the default
            /// of 13 selects.
            /// </summary>
            [Description("The dctmax value")]
            dctmax = 13,

            /// <summary>
            /// Stands apart from the small consecutive values, at 256.
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,

            /// <summary>
            /// Numbered 15, directly after dct264 at 14.
            /// </summary>
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }

        /// <summary>
        /// Default 0, full int range.
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold
        {
            get => Options.Int["sc_threshold"];
            set => Options.Int["sc_threshold"] = value;
        }

        /// <summary>
        /// Default 0, full int range.
        /// </summary>
        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction
        {
            get => Options.Int["noise_reduction"];
            set => Options.Int["noise_reduction"] = value;
        }

        /// <summary>
        /// A size in bytes per its description, with default 0 and the full int range.
        /// </summary>
        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps
        {
            get => Options.Int["ps"];
            set => Options.Int["ps"] = value;
        }

        /// <summary>
        /// The definition's range is 0 to 2 with default 1, which maps to motion_estEnum.epzs.
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            get => (motion_estEnum?)Options.Int["motion_est"];
            set => Options.Int["motion_est"] = (int?)value;
        }

        /// <summary>
        /// Values 0 to 2 equal the integers in the definition's EnumValueCollection.
        /// </summary>
        public enum motion_estEnum
        {
            [Description("The zero value")]
            zero = 0,

            [Description("The epzs value")]
            epzs = 1,

            [Description("The xone value")]
            xone = 2,
        }

        /// <summary>
        /// Values are on a scale where 256 means 1.0, so 128 stands for 0.5 and 512 for 2.0. The
        /// default is 256, that is 1.0.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc
        {
            get => Options.Int["mepc"];
            set => Options.Int["mepc"] = value;
        }

        /// <summary>
        /// Default 0, full int range.
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre
        {
            get => Options.Int["mepre"];
            set => Options.Int["mepre"] = value;
        }

        /// <summary>
        /// Only a minimum of 0 is passed to this definition; no maximum argument is given. The
        /// default is 0.
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty
        {
            get => Options.Int["intra_penalty"];
            set => Options.Int["intra_penalty"] = value;
        }
    }
}
