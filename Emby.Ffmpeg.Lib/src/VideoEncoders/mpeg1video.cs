/*
 * Describes the MPEG-1 video encoder to the rest of the library. Fixed capability constants, a
 * single pixel format and a static table of option definitions are passed to the VideoEncoderBase
 * constructor. Each public property is a typed view over the inherited Options store: it reads and
 * writes the entry whose key string matches a definition in that table. Numbers go through the
 * Int, Int64 or Float indexers, strings through String and booleans through Bool. The two enum
 * properties cast to and from int, and the flags property converts through FlagsConverter. Table
 * keys and accessor keys must stay identical, because only the repeated string literal links them.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Sealed and serializable encoder description; every instance is built from the same constants
    /// and the same static OptionDefinitions collection.
    /// </summary>
    [Serializable]
    public sealed class mpeg1video : VideoEncoderBase
    {
        /// <summary>
        /// Flag pair attached to every option definition and every flag or enum value below,
        /// marking each as an encoding-time video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// Identifier handed to the base constructor as the encoder key; the option keys below are
        /// separate strings and do not include it.
        /// </summary>
        private const string ConstKey = "mpeg1video";
        private const string ConstDescription = "MPEG-1 video";
        /// <summary>
        /// Capability bits combined with bitwise OR, so the encoder advertises DR1, Delay and
        /// VariableFrameSize together.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.VariableFrameSize;
        /// <summary>
        /// Only slice-level threading is advertised; no other threading capability is combined in.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        /// <summary>
        /// Empty array, so no hardware device is listed for this encoder; Array.Empty returns a
        /// shared cached instance rather than allocating a new one.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
        /// <summary>
        /// Exactly one accepted input format, yuv420p, with byte order left unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(Media.Model.Enums.ColorFormats.yuv420p, Endian.Unspecified) };

        /// <summary>
        /// Forwards the constants and the definition table to the base. OptionDefinitions is a
        /// static auto-property initializer, so it is built once, before any instance constructor
        /// reads it.
        /// </summary>
        public mpeg1video() : base(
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
        /// Each entry gives the option key, help text, default and flags; numeric and enum entries
        /// also give a minimum and maximum, and booleans also carry their default rendered as a
        /// string. For example, timecode_frame_start defaults to -1, which is also its minimum.
        /// b_strategy accepts 0 to 2, brd_scale 0 to 3 and qsquish 0 to 99. skip_cmp defaults to
        /// 13, the dctmax value. motion_est defaults to 1, epzs, within 0 to 2. intra_penalty
        /// passes null as its maximum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefString("gop_timecode", "MPEG GOP Timecode in hh:mm:ss[:;.]ff format. Overrides timecode_frame_start.", null, ConstFlags1),
            new OptionDefBool("drop_frame_timecode", "Timecode is in drop frame format.", false, "False", ConstFlags1),
            new OptionDefBool("scan_offset", "Reserve space for SVCD scan offset user data.",false, "False", ConstFlags1),
            new OptionDefInt64("timecode_frame_start", "GOP timecode frame start number, in non-drop-frame format",-1, ConstFlags1, -1, long.MaxValue),
            new OptionDefInt("b_strategy", "Strategy to choose between I/P/B-frames", 0, ConstFlags1, 0, 2),
            new OptionDefInt("b_sensitivity", "Adjust sensitivity of b_frame_strategy 1", 40, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("brd_scale", "Downscale frames for dynamic B-frame decision", 0, ConstFlags1, 0, 3),
            new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, ConstFlags1,
                new FlagValueCollection
                {
                    {"skip_rd","RD optimal MB level residual skipping",ConstFlags1},
                    {"strict_gop","Strictly enforce gop size",ConstFlags1},
                    {"qp_rd","Use rate distortion optimization for qp selection",ConstFlags1},
                    {"cbp_rd","use rate distortion optimization for CBP",ConstFlags1},
                    {"naq","normalize adaptive quantization",ConstFlags1},
                    {"mv0","always try a mb with mv=<0,0>",ConstFlags1}
                }),
            new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("quantizer_noise_shaping", "", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, ConstFlags1, 0F, 99F),
            new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0, ConstFlags1, float.MinValue, float.MaxValue),
            new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1),
            new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0, ConstFlags1, float.MinValue, float.MaxValue),
            new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1, ConstFlags1, float.MinValue, float.MaxValue),
            new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0, ConstFlags1, float.MinValue, float.MaxValue),
            new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("skip_threshold", "Frame skip threshold", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("skip_factor", "Frame skip factor", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("skip_exp", "Frame skip exponent", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefEnum("skip_cmp", "Frame skip compare function", 13, ConstFlags1, int.MinValue, int.MaxValue,null, new EnumValueCollection
            {
                { (int)skip_cmpEnum.sad, nameof(skip_cmpEnum.sad), "Sum of absolute differences, fast", ConstFlags1 },
                { (int)skip_cmpEnum.sse, nameof(skip_cmpEnum.sse), "Sum of squared errors", ConstFlags1 },
                { (int)skip_cmpEnum.satd, nameof(skip_cmpEnum.satd), "Sum of absolute Hadamard transformed differences", ConstFlags1 },
                { (int)skip_cmpEnum.dct, nameof(skip_cmpEnum.dct), "Sum of absolute DCT transformed differences", ConstFlags1 },
                { (int)skip_cmpEnum.psnr, nameof(skip_cmpEnum.psnr), "Sum of squared quantization errors, low quality", ConstFlags1 },
                { (int)skip_cmpEnum.bit, nameof(skip_cmpEnum.bit), "Number of bits needed for the block", ConstFlags1 },
                { (int)skip_cmpEnum.rd, nameof(skip_cmpEnum.rd), "Rate distortion optimal, slow", ConstFlags1 },
                { (int)skip_cmpEnum.zero, nameof(skip_cmpEnum.zero), "Zero", ConstFlags1 },
                { (int)skip_cmpEnum.vsad, nameof(skip_cmpEnum.vsad), "Sum of absolute vertical differences", ConstFlags1 },
                { (int)skip_cmpEnum.vsse, nameof(skip_cmpEnum.vsse), "Sum of squared vertical differences", ConstFlags1 },
                { (int)skip_cmpEnum.nsse, nameof(skip_cmpEnum.nsse), "Noise preserving sum of squared differences", ConstFlags1 },
                { (int)skip_cmpEnum.dct264, skip_cmpEnum.dct264.ToString(),null,ConstFlags1 },
                { (int)skip_cmpEnum.dctmax, skip_cmpEnum.dctmax.ToString(),null,ConstFlags1 },
                { (int)skip_cmpEnum.chroma, skip_cmpEnum.chroma.ToString(),null,ConstFlags1 },
                { (int)skip_cmpEnum.msad, nameof(skip_cmpEnum.msad), "Sum of absolute differences, median predicted", ConstFlags1 },
            }),
            new OptionDefInt("sc_threshold", "Scene change threshold", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("noise_reduction", "Noise reduction", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("ps", "RTP payload size in bytes", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 2,null, new EnumValueCollection
            {
                {(int)motion_estEnum.zero, nameof(motion_estEnum.zero),null, ConstFlags1 },
                {(int)motion_estEnum.epzs, nameof(motion_estEnum.epzs),null, ConstFlags1 },
                {(int)motion_estEnum.xone, nameof(motion_estEnum.xone),null, ConstFlags1 },
            }),
            new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("mepre", "pre motion estimation", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, ConstFlags1, 0, null),
        };

        /// <summary>
        /// String option whose definition default is null, so unlike the typed numeric properties
        /// it carries no DefaultValue attribute.
        /// </summary>
        [Description("MPEG GOP Timecode in hh:mm:ss[:;.]ff format. Overrides timecode_frame_start.")]
        public string? gop_timecode
        {
            get => Options.String["gop_timecode"];
            set => Options.String["gop_timecode"] = value;
        }

        /// <summary>
        /// Nullable bool, so besides true and false the property can carry null;
        /// DefaultValue(false) mirrors the definition's default.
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
        /// Declared as long because the definition is OptionDefInt64 with upper bound
        /// long.MaxValue; the default of -1 sits exactly on the lower bound.
        /// </summary>
        [Description("GOP timecode frame start number, in non-drop-frame format")]
        [DefaultValue(-1)]
        public long? timecode_frame_start
        {
            get => Options.Int64["timecode_frame_start"];
            set => Options.Int64["timecode_frame_start"] = value;
        }

        /// <summary>
        /// Defined range is 0 to 2 with default 0, giving three possible strategy values.
        /// </summary>
        [Description("Strategy to choose between I/P/B-frames")]
        [DefaultValue(0)]
        public int? b_strategy
        {
            get => Options.Int["b_strategy"];
            set => Options.Int["b_strategy"] = value;
        }

        /// <summary>
        /// The minimum in the definition is 1, so 0 falls outside the declared range; the default
        /// is 40.
        /// </summary>
        [Description("Adjust sensitivity of b_frame_strategy 1")]
        [DefaultValue(40)]
        public int? b_sensitivity
        {
            get => Options.Int["b_sensitivity"];
            set => Options.Int["b_sensitivity"] = value;
        }

        /// <summary>
        /// Defined range is 0 to 3 with default 0.
        /// </summary>
        [Description("Downscale frames for dynamic B-frame decision")]
        [DefaultValue(0)]
        public int? brd_scale
        {
            get => Options.Int["brd_scale"];
            set => Options.Int["brd_scale"] = value;
        }

        /// <summary>
        /// The flags definition has a null default, which DefaultValue(null) mirrors here.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            // The getter parses the stored flags string into the enum and the setter formats the
            // enum back into a string. The enum member names must therefore match the names
            // registered in the FlagValueCollection above (skip_rd, strict_gop, qp_rd, cbp_rd,
            // naq, mv0).
            get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]);
            set => Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Each named member occupies its own bit, so any combination is unambiguous; for example
        /// skip_rd | naq is 0b_0001_0001, which is 17.
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum
        {
            /// <summary>
            /// Zero value standing for the empty set; it has no entry in the FlagValueCollection.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            [Description("RD optimal MB level residual skipping")]
            skip_rd = 0b_0000_0001,
            [Description("Strictly enforce gop size")]
            strict_gop = 0b_0000_0010,
            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 0b_0000_0100,
            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 0b_0000_1000,
            [Description("Normalize adaptive quantization")]
            naq = 0b_0001_0000,
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 0b_0010_0000
        }

        /// <summary>
        /// Negative values are accepted, since the definition's range runs from int.MinValue to
        /// int.MaxValue; the same holds for chroma_elim_threshold below.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold
        {
            get => Options.Int["luma_elim_threshold"];
            set => Options.Int["luma_elim_threshold"] = value;
        }

        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold
        {
            get => Options.Int["chroma_elim_threshold"];
            set => Options.Int["chroma_elim_threshold"] = value;
        }

        /// <summary>
        /// The definition supplies empty help text; the range is 0 to int.MaxValue with default 0.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping
        {
            get => Options.Int["quantizer_noise_shaping"];
            set => Options.Int["quantizer_noise_shaping"] = value;
        }

        /// <summary>
        /// Range starts at 0, so negative rates fall outside the definition; the default 0 is on
        /// that bound.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate
        {
            get => Options.Int["error_rate"];
            set => Options.Int["error_rate"] = value;
        }

        /// <summary>
        /// Float with range 0 to 99 and default 0, the value the help text associates with
        /// clipping.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish
        {
            get => Options.Float["qsquish"];
            set => Options.Float["qsquish"] = value;
        }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp
        {
            get => Options.Float["rc_qmod_amp"];
            set => Options.Float["rc_qmod_amp"] = value;
        }

        /// <summary>
        /// Stored through the Int indexer, while its companion rc_qmod_amp goes through Float; both
        /// share the same help text.
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq
        {
            get => Options.Int["rc_qmod_freq"];
            set => Options.Int["rc_qmod_freq"] = value;
        }

        /// <summary>
        /// String expression with a null default, so like gop_timecode it has no DefaultValue
        /// attribute.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string? rc_eq
        {
            get => Options.String["rc_eq"];
            set => Options.String["rc_eq"] = value;
        }

        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx
        {
            get => Options.Float["rc_init_cplx"];
            set => Options.Float["rc_init_cplx"] = value;
        }

        /// <summary>
        /// Default is 1, unlike the other float rate-control options here, which default to 0.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity
        {
            get => Options.Float["rc_buf_aggressivity"];
            set => Options.Float["rc_buf_aggressivity"] = value;
        }

        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask
        {
            get => Options.Float["border_mask"];
            set => Options.Float["border_mask"] = value;
        }

        /// <summary>
        /// Defaults to 236, with lmax below defaulting to 3658; both definitions have a minimum of
        /// 0 and an upper bound of int.MaxValue.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin
        {
            get => Options.Int["lmin"];
            set => Options.Int["lmin"] = value;
        }

        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax
        {
            get => Options.Int["lmax"];
            set => Options.Int["lmax"] = value;
        }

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
        /// DefaultValue 13 matches the definition default and corresponds to dctmax, not to the
        /// fourteenth member in declaration order.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp
        {
            // Casts int? to skip_cmpEnum?, so null stays null. An int with no named member, such
            // as 11 or 12, still casts to an unnamed enum value. The setter casts back the same
            // way.
            get => (skip_cmpEnum?)Options.Int["skip_cmp"];
            set => Options.Int["skip_cmp"] = (int?)value;
        }

        /// <summary>
        /// Members sad through nsse take implicit values 0 to 10. The rest are explicit: dctmax 13,
        /// dct264 14, msad 15 and chroma 256. Every value is distinct, so ToString on dct264,
        /// dctmax and chroma in the definition yields the member name, just as nameof does for the
        /// others.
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
            /// Declared before dctmax although its value is higher; declaration order does not
            /// affect the explicit values.
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,
            [Description("The dctmax value")]
            dctmax = 13,
            [Description("The chroma value")]
            chroma = 256,
            [Description("Sum of absolute differences, median predicted")]
            msad = 15
        }

        /// <summary>
        /// Like the following noise_reduction and ps options, the range spans all of int with
        /// default 0.
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold
        {
            get => Options.Int["sc_threshold"];
            set => Options.Int["sc_threshold"] = value;
        }

        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction
        {
            get => Options.Int["noise_reduction"];
            set => Options.Int["noise_reduction"] = value;
        }

        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps
        {
            get => Options.Int["ps"];
            set => Options.Int["ps"] = value;
        }

        /// <summary>
        /// Default 1 maps to epzs, and the definition range 0 to 2 covers exactly the three
        /// members.
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            get => (motion_estEnum?)Options.Int["motion_est"];
            // Same int cast pattern as skip_cmp; a stored null reads back as null.
            set => Options.Int["motion_est"] = (int?)value;
        }

        /// <summary>
        /// Members take implicit values zero 0, epzs 1 and xone 2, which are the ints registered in
        /// the EnumValueCollection.
        /// </summary>
        public enum motion_estEnum
        {
            [Description("The zero value")]
            zero,
            [Description("The epzs value")]
            epzs,
            [Description("The xone value")]
            xone,
        }

        /// <summary>
        /// Fixed-point scale where 256 stands for 1.0, so 128 means 0.5 and 512 means 2.0; the
        /// default is 256.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc
        {
            get => Options.Int["mepc"];
            set => Options.Int["mepc"] = value;
        }

        /// <summary>
        /// Range spans all of int with default 0.
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre
        {
            get => Options.Int["mepre"];
            set => Options.Int["mepre"] = value;
        }

        /// <summary>
        /// The definition has a minimum of 0 and passes null as its maximum; the default is 0.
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
