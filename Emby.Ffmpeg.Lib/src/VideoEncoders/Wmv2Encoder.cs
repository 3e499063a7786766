/*
 * Describes the FFmpeg "wmv2" video encoder to the shared VideoEncoderBase and exposes its private
 * options as typed properties. The constructor passes the base a fixed key and description, no
 * general or threading capabilities, an empty hardware-device list, one pixel format and the
 * static OptionDefinitions table. Each property reads and writes the inherited Options store under
 * the same string key that its definition uses, so renaming a key in one place means renaming it
 * in the other. Integer and float options go straight through the Int and Float indexers, enum
 * options are cast to and from the stored int, and mpv_flags goes through FlagsConverter to and
 * from a flag string.
 */
using System;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System.Diagnostics.CodeAnalysis;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Class Wmv2Encoder.
    /// </summary>
    [Serializable]
    public sealed class Wmv2Encoder
        : VideoEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Video;

        private const string ConstKey = "wmv2";

        private const string ConstDescription = "Windows Media Video 8";

        /// <summary>
        /// Both capability values are None, so the base gets no general or threading capability
        /// bits for this encoder.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// An empty array rather than null, so the base receives a real list that holds zero
        /// hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        }
        ;

        /// <summary>
        /// Holds exactly one pixel format, planar YUV 4:2:0 with little-endian byte order, and
        /// every instance passes this same array to the base.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
new PixelFormat(ColorFormats.FF_PIX_FMT_YUV420P, Endian.Little),
        }
        ;

        /// <summary>
        /// Initializes a new instance of the <see cref="Wmv2Encoder"/> class.
        /// </summary>
        public Wmv2Encoder() : 
                base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {
// Static and get-only, so the table is built once for the type and every Wmv2Encoder passes the
// same collection to the base. The initializer runs during type initialization, before any
// instance constructor, so the table is ready when the constructor's base call reads it. Each
// entry gives a name, help text, default, flags and, where present, a minimum, maximum and list of
// choices. mpv_flags and rc_eq carry null where the others carry a number, which matches
// DefaultValue(null) on mpv_flags and the lack of any DefaultValue attribute on rc_eq.
get; }
        = new OptionDefCollection
        {
            {"mpv_flags", "Flags common for all mpegvideo-based encoders.", null,
                AvOptionFlags.Encoding | AvOptionFlags.Video,
            new FlagValueCollection
            {
                {"skip_rd", "RD optimal MB level residual skipping", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {"strict_gop", "Strictly enforce gop size", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {"qp_rd", "Use rate distortion optimization for qp selection", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {"cbp_rd", "use rate distortion optimization for CBP", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {"naq", "normalize adaptive quantization", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {"mv0", "always try a mb with mv=<0,0>", AvOptionFlags.Encoding | AvOptionFlags.Video},
            }},
            {"luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"quantizer_noise_shaping", "", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, 0, int.MaxValue},
            {"error_rate", "Simulate errors in the bitstream to test error concealment.", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, 0, int.MaxValue},
            {"qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0f, AvOptionFlags.Encoding | AvOptionFlags.Video, 0f, 99f},
            {"rc_qmod_amp", "experimental quantizer modulation", 0f, AvOptionFlags.Encoding | AvOptionFlags.Video, float.MinValue, float.MaxValue},
            {"rc_qmod_freq", "experimental quantizer modulation", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
            {"rc_init_cplx", "initial complexity for 1-pass encoding", 0f, AvOptionFlags.Encoding | AvOptionFlags.Video, float.MinValue, float.MaxValue},
            {"rc_buf_aggressivity", "currently useless", 1f, AvOptionFlags.Encoding | AvOptionFlags.Video, float.MinValue, float.MaxValue},
            {"border_mask", "increase the quantizer for macroblocks close to borders", 0f, AvOptionFlags.Encoding | AvOptionFlags.Video, float.MinValue, float.MaxValue},
            {"lmin", "minimum Lagrange factor (VBR)", 236, AvOptionFlags.Encoding | AvOptionFlags.Video, 0, int.MaxValue},
            {"lmax", "maximum Lagrange factor (VBR)", 3658, AvOptionFlags.Encoding | AvOptionFlags.Video, 0, int.MaxValue},
            {"skip_threshold", "Frame skip threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"skip_factor", "Frame skip factor", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"skip_exp", "Frame skip exponent", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"skip_cmp", "Frame skip compare function", 13, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue, null, new EnumValueCollection
            {
                {0, "sad", "Sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {1, "sse", "Sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {2, "satd", "Sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {3, "dct", "Sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {4, "psnr", "Sum of squared quantization errors, low quality", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {5, "bit", "Number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {6, "rd", "Rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {7, "zero", "Zero", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {8, "vsad", "Sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {9, "vsse", "Sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {10, "nsse", "Noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.Video},
                {14, "dct264", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
                {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
                {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
                {15, "msad", "Sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.Video},
            }},
            {"sc_threshold", "Scene change threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"noise_reduction", "Noise reduction", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"ps", "RTP payload size in bytes", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"motion_est", "motion estimation algorithm", 1, AvOptionFlags.Encoding | AvOptionFlags.Video, 0, 2, null, new EnumValueCollection
            {
                {0, "zero", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
                {1, "epzs", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
                {2, "xone", null, AvOptionFlags.Encoding | AvOptionFlags.Video},
            }},
            {"mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"mepre", "pre motion estimation", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, int.MinValue, int.MaxValue},
            {"intra_penalty", "Penalty for intra blocks in block decision", 0, AvOptionFlags.Encoding | AvOptionFlags.Video, 0},
        }
        /// <summary>
        /// The properties below do no range checking of their own. The bounds, such as 0 to 2 for
        /// motion_est and 0 to 99 for qsquish, are recorded in this table.
        /// </summary>
        ;

        /// <summary>
        /// Gets or sets the flags common for all mpegvideo-based encoders..
        /// </summary>
        [DefaultValue(null)]
        [Description("Flags common for all mpegvideo-based encoders.")]
        public mpv_flagsEnum?
        mpv_flags {
            // The value is kept as a string in Options.Flags, not as an int, so every read parses
            // it back into mpv_flagsEnum through FlagsConverter. The enum member names match the
            // flag names skip_rd, strict_gop, qp_rd, cbp_rd, naq and mv0 in the definition table.
            get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]); 
            // Converts the nullable enum with ToFlagsString on every write. Null goes to the
            // converter as it is, with no separate branch here.
            set => Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString(value); 
        }
        
        /// <summary>
        /// Gets or sets the Single coefficient elimination threshold for luminance (negative values also consider dc coefficient).
        /// </summary>
        [DefaultValue(0)]
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        public int?
        luma_elim_threshold {
            // Read straight from the Int store under the definition's key. The table allows the
            // full int range, and its help text says negative thresholds also take the DC
            // coefficient into account.
            get => Options.Int["luma_elim_threshold"];
            set => Options.Int["luma_elim_threshold"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient).
        /// </summary>
        [DefaultValue(0)]
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        public int?
        chroma_elim_threshold {
            // Same storage and range as luma_elim_threshold, applied to chrominance. The two
            // values are set independently.
            get => Options.Int["chroma_elim_threshold"];
            set => Options.Int["chroma_elim_threshold"] = value;
        }

        
        /// <summary>
        /// Gets or sets the The quantizer_noise_shaping.
        /// </summary>
        [DefaultValue(0)]
        [Description("The quantizer_noise_shaping")]
        public int?
        quantizer_noise_shaping {
            // The definition's help text is empty, and its range starts at 0, so negative values
            // fall outside the recorded bounds.
            get => Options.Int["quantizer_noise_shaping"];
            set => Options.Int["quantizer_noise_shaping"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Simulate errors in the bitstream to test error concealment..
        /// </summary>
        [DefaultValue(0)]
        [Description("Simulate errors in the bitstream to test error concealment.")]
        public int?
        error_rate {
            // The table gives a range of 0 to int.MaxValue and a default of 0, which matches the
            // DefaultValue attribute.
            get => Options.Int["error_rate"];
            set => Options.Int["error_rate"] = value;
        }

        
        /// <summary>
        /// Gets or sets the How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function).
        /// </summary>
        [DefaultValue(0)]
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        public float?
        qsquish {
            // Stored in the Float store. The help text gives 0 as clipping to the qmin to qmax
            // range and 1 as using a differentiable function, and the table caps the value at 99.
            get => Options.Float["qsquish"];
            set => Options.Float["qsquish"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Experimental quantizer modulation.
        /// </summary>
        [DefaultValue(0)]
        [Description("Experimental quantizer modulation")]
        public float?
        rc_qmod_amp {
            // Described as quantizer modulation like rc_qmod_freq, but this one is a float in the
            // Float store while rc_qmod_freq is an int in the Int store. Changing either type
            // means updating both its table default (0f or 0) and the indexer it uses.
            get => Options.Float["rc_qmod_amp"];
            set => Options.Float["rc_qmod_amp"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Experimental quantizer modulation.
        /// </summary>
        [DefaultValue(0)]
        [Description("Experimental quantizer modulation")]
        public int?
        rc_qmod_freq {
            // Integer companion to rc_qmod_amp, with the full int range and a default of 0.
            get => Options.Int["rc_qmod_freq"];
            set => Options.Int["rc_qmod_freq"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex..
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string
        rc_eq {
            // Text held in the String store. Per its help text, the expression may use
            // bits2qp(bits), qp2bits(qp) and the listed constants, none of which this class
            // checks.
            get => Options.String["rc_eq"];
            set => Options.String["rc_eq"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Initial complexity for 1-pass encoding.
        /// </summary>
        [DefaultValue(0)]
        [Description("Initial complexity for 1-pass encoding")]
        public float?
        rc_init_cplx {
            // Float with a default of 0f and an unbounded range in the table. Its help text limits
            // its use to 1-pass encoding.
            get => Options.Float["rc_init_cplx"];
            set => Options.Float["rc_init_cplx"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Currently useless.
        /// </summary>
        [DefaultValue(1)]
        [Description("Currently useless")]
        public float?
        rc_buf_aggressivity {
            // The only float option here whose default is 1 rather than 0, which matches the 1f in
            // the definition table.
            get => Options.Float["rc_buf_aggressivity"];
            set => Options.Float["rc_buf_aggressivity"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Increase the quantizer for macroblocks close to borders.
        /// </summary>
        [DefaultValue(0)]
        [Description("Increase the quantizer for macroblocks close to borders")]
        public float?
        border_mask {
            // Float with a default of 0, read and written through the Float store like the other
            // float options.
            get => Options.Float["border_mask"];
            set => Options.Float["border_mask"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Minimum Lagrange factor (VBR).
        /// </summary>
        [DefaultValue(236)]
        [Description("Minimum Lagrange factor (VBR)")]
        public int?
        lmin {
            // Together with lmax, its default of 236 sets the low end of the default Lagrange
            // range. Each property is written on its own, and neither setter looks at the other
            // value.
            get => Options.Int["lmin"];
            set => Options.Int["lmin"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Maximum Lagrange factor (VBR).
        /// </summary>
        [DefaultValue(3658)]
        [Description("Maximum Lagrange factor (VBR)")]
        public int?
        lmax {
            // The default of 3658 pairs with lmin's 236. Both have a table minimum of 0 and no
            // upper bound other than int.MaxValue.
            get => Options.Int["lmax"];
            set => Options.Int["lmax"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Frame skip threshold.
        /// </summary>
        [DefaultValue(0)]
        [Description("Frame skip threshold")]
        public int?
        skip_threshold {
            // skip_threshold, skip_factor and skip_exp all default to 0 and allow the full int
            // range. Each is stored under its own key in the Int store.
            get => Options.Int["skip_threshold"];
            set => Options.Int["skip_threshold"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Frame skip factor.
        /// </summary>
        [DefaultValue(0)]
        [Description("Frame skip factor")]
        public int?
        skip_factor {
            get => Options.Int["skip_factor"];
            set => Options.Int["skip_factor"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Frame skip exponent.
        /// </summary>
        [DefaultValue(0)]
        [Description("Frame skip exponent")]
        public int?
        skip_exp {
            get => Options.Int["skip_exp"];
            set => Options.Int["skip_exp"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Frame skip compare function.
        /// </summary>
        [DefaultValue(13)]
        [Description("Frame skip compare function")]
        public skip_cmpEnum?
        skip_cmp {
            // Casts the stored int to the enum. Null stays null through the nullable cast, and a
            // stored number with no named member, such as 257, still yields a skip_cmpEnum holding
            // 257 because C# enum casts do not check. The default of 13 reads back as dctmax.
            get => (skip_cmpEnum?)Options.Int["skip_cmp"];
            // Casts to int? before storing, so null writes null and dctmax writes 13.
            set => Options.Int["skip_cmp"] = (int?)value;
        }
        /// <summary>
        /// Enum skip_cmpEnum
        /// </summary>
        public enum skip_cmpEnum
        {
            /// <summary>
            /// Each member's value equals the number of its choice in the definition table, not its
            /// position in the list. The description strings repeat the table's help text.
            /// </summary>
            [Description("Sum of absolute differences, fast")]
            sad = 0,
            [Description("Sum of squared errors")]
            sse = 1,
            [Description("Sum of absolute Hadamard transformed differences")]
            satd = 2,
            [Description("Sum of absolute DCT transformed differences")]
            dct = 3,
            [Description("Sum of squared quantization errors, low quality")]
            psnr = 4,
            [Description("Number of bits needed for the block")]
            bit = 5,
            [Description("Rate distortion optimal, slow")]
            rd = 6,
            [Description("Zero")]
            zero = 7,
            [Description("Sum of absolute vertical differences")]
            vsad = 8,
            [Description("Sum of squared vertical differences")]
            vsse = 9,
            [Description("Noise preserving sum of squared differences")]
            nsse = 10,
            /// <summary>
            /// dct264 = 14 comes before dctmax = 13 here, as it does in the table. Only the
            /// explicit values matter, so reordering the members changes nothing that is stored.
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,
            [Description("The dctmax value")]
            dctmax = 13,
            /// <summary>
            /// At 256, chroma sits far above the other members. Its explicit value keeps it correct
            /// wherever it appears in the list.
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,
            /// <summary>
            /// msad = 15 is the highest of the small values. The table lists no member numbered 11
            /// or 12.
            /// </summary>
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }
         
        
        /// <summary>
        /// Gets or sets the Scene change threshold.
        /// </summary>
        [DefaultValue(0)]
        [Description("Scene change threshold")]
        public int?
        sc_threshold {
            // Integer with a default of 0 and the full int range. It is stored under the key
            // sc_threshold.
            get => Options.Int["sc_threshold"];
            set => Options.Int["sc_threshold"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Noise reduction.
        /// </summary>
        [DefaultValue(0)]
        [Description("Noise reduction")]
        public int?
        noise_reduction {
            // Integer with a default of 0 and the full int range. The class does no processing of
            // its own on it.
            get => Options.Int["noise_reduction"];
            set => Options.Int["noise_reduction"] = value;
        }

        
        /// <summary>
        /// Gets or sets the RTP payload size in bytes.
        /// </summary>
        [DefaultValue(0)]
        [Description("RTP payload size in bytes")]
        public int?
        ps {
            // Size in bytes, with a default of 0. The table's minimum is int.MinValue, so negative
            // values fall inside its recorded range.
            get => Options.Int["ps"];
            set => Options.Int["ps"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Motion estimation algorithm.
        /// </summary>
        [DefaultValue(1)]
        [Description("Motion estimation algorithm")]
        public motion_estEnum?
        motion_est {
            // The table range of 0 to 2 covers exactly the three members, so any stored value
            // inside that range reads back as a named member. The default of 1 reads back as epzs.
            get => (motion_estEnum?)Options.Int["motion_est"];
            // Casts to int? on write, so xone is stored as 2 and null is stored as null.
            set => Options.Int["motion_est"] = (int?)value;
        }
        /// <summary>
        /// Enum motion_estEnum
        /// </summary>
        public enum motion_estEnum
        {
            /// <summary>
            /// These values must stay at 0, 1 and 2 to match the numbered choices in the motion_est
            /// definition.
            /// </summary>
            [Description("The zero value")]
            zero = 0,
            [Description("The epzs value")]
            epzs = 1,
            [Description("The xone value")]
            xone = 2,
        }
         
        
        /// <summary>
        /// Gets or sets the Motion estimation bitrate penalty compensation (1.0 = 256).
        /// </summary>
        [DefaultValue(256)]
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        public int?
        mepc {
            // A fixed-point factor in which 256 stands for 1.0, so 128 means 0.5 and 512 means
            // 2.0. The default is 256.
            get => Options.Int["mepc"];
            set => Options.Int["mepc"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Pre motion estimation.
        /// </summary>
        [DefaultValue(0)]
        [Description("Pre motion estimation")]
        public int?
        mepre {
            // Integer with a default of 0 and the full int range, read and written in the Int
            // store.
            get => Options.Int["mepre"];
            set => Options.Int["mepre"] = value;
        }

        
        /// <summary>
        /// Gets or sets the Penalty for intra blocks in block decision.
        /// </summary>
        [DefaultValue(0)]
        [Description("Penalty for intra blocks in block decision")]
        public int?
        intra_penalty {
            // The definition gives only a minimum of 0 and no maximum, unlike the other integer
            // entries, which list both bounds.
            get => Options.Int["intra_penalty"];
            set => Options.Int["intra_penalty"] = value;
        }
        /// <summary>
        /// Enum mpv_flagsEnum
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum
        {
            /// <summary>
            /// none = 0 has no entry in the table's FlagValueCollection. It stands for the empty
            /// combination, with no bits set.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// Each flag is a distinct power of two so that flags combine with |. For example,
            /// skip_rd | mv0 = 1 + 32 = 33, and qp_rd | naq = 4 + 16 = 20.
            /// </summary>
            [Description("RD optimal MB level residual skipping")]
            skip_rd = 1,
            [Description("Strictly enforce gop size")]
            strict_gop = 2,
            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 4,
            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 8,
            [Description("Normalize adaptive quantization")]
            naq = 16,
            /// <summary>
            /// mv0 = 32 is the highest bit, so a combination of all six flags adds up to 63.
            /// </summary>
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 32,
        }
    }
}
