using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Serializable applies to this class only; whether the option store can be serialized depends
    /// on the base type.
    /// </summary>
    [System.Serializable]
    public sealed class msmpeg4 : VideoEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "msmpeg4";
        private const string ConstDescription = "MPEG-4 part 2 Microsoft variant version 3";
        /// <summary>
        /// 0 means no general capability bits are set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        /// <summary>
        /// 0 means no threading capability bits are set.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// No hardware devices are listed, so an empty array is passed to the base.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        /// <summary>
        /// YUV420P in native byte order is the only pixel format listed for this encoder.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
         new PixelFormat(Media.Model.Enums.ColorFormats.yuv420p, Media.Model.Enums.Endian.Unspecified),
        };


        /// <summary>
        /// OptionDefinitions is a static auto-property, so its initializer has already run before
        /// any instance constructor; the base constructor always receives a filled collection.
        /// </summary>
        public msmpeg4() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Every option name in this collection is also the key the matching property below uses on
        /// the option store, so renaming an entry means renaming that key as well. The defaults and
        /// ranges given here are repeated in the DefaultValue attributes on the properties; change
        /// both together. Being static, one collection is shared by all instances.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, new FlagValueCollection { { "skip_rd", "RD optimal MB level residual skipping", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },{ "strict_gop", "Strictly enforce gop size", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },{ "qp_rd", "Use rate distortion optimization for qp selection", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },{ "cbp_rd", "use rate distortion optimization for CBP", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },{ "naq", "normalize adaptive quantization", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },{ "mv0", "always try a mb with mv=<0,0>", AvOptionFlags.Encoding | AvOptionFlags.VideoParam } }),
            new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("quantizer_noise_shaping", "", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
            new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
            new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 99),
            new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue),
            new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue),
            new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue),
            new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue),
            new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
            new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
            new OptionDefInt("skip_threshold", "Frame skip threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("skip_factor", "Frame skip factor", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("skip_exp", "Frame skip exponent", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefEnum("skip_cmp", "Frame skip compare function", 13, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null, new EnumValueCollection { {0, "sad", "Sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{1, "sse", "Sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{2, "satd", "Sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{3, "dct", "Sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{4, "psnr", "Sum of squared quantization errors, low quality", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{5, "bit", "Number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{6, "rd", "Rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{7, "zero", "Zero", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{8, "vsad", "Sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{9, "vsse", "Sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{10, "nsse", "Noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{14, "dct264", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{15, "msad", "Sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam} }),
            new OptionDefInt("sc_threshold", "Scene change threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("noise_reduction", "Noise reduction", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("ps", "RTP payload size in bytes", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefEnum("motion_est", "motion estimation algorithm", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 2, null, new EnumValueCollection { {0, "zero", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{1, "epzs", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},{2, "xone", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam} }),
            new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("mepre", "pre motion estimation", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
            new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, null)
        };

        /// <summary>
        /// Gets or sets the mpv_flags.
        /// Flags common for all mpegvideo-based encoders.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            // mpv_flags is stored as a flags string rather than an int, so reading it parses the
            // names back into mpv_flagsEnum.
            get { return Options.Flags["mpv_flags"].ParseAsFlags<mpv_flagsEnum>(); }
            // Null is passed to ToFlagsString as it is; the definition's default for mpv_flags is
            // null as well.
            set { Options.Flags["mpv_flags"] = value.ToFlagsString(); }
        }

        /// <summary>
        /// Gets or sets the luma_elim_threshold.
        /// single coefficient elimination threshold for luminance (negative values also consider dc coefficient)
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold
        {
            // Like the other Int properties, this passes null straight through to the option store
            // in both directions.
            get { return Options.Int["luma_elim_threshold"]; }
            set { Options.Int["luma_elim_threshold"] = value; }
        }

        /// <summary>
        /// Gets or sets the chroma_elim_threshold.
        /// single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)
        /// </summary>
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold
        {
            get { return Options.Int["chroma_elim_threshold"]; }
            set { Options.Int["chroma_elim_threshold"] = value; }
        }

        /// <summary>
        /// Gets or sets the quantizer_noise_shaping.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping
        {
            // The definition gives an empty description, so this property's text is generic. Its
            // listed range is 0 to int.MaxValue; the setter itself applies no check.
            get { return Options.Int["quantizer_noise_shaping"]; }
            set { Options.Int["quantizer_noise_shaping"] = value; }
        }

        /// <summary>
        /// Gets or sets the error_rate.
        /// Simulate errors in the bitstream to test error concealment.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate
        {
            // The definition lists 0 to int.MaxValue; 0 is the default.
            get { return Options.Int["error_rate"]; }
            set { Options.Int["error_rate"] = value; }
        }

        /// <summary>
        /// Gets or sets the qsquish.
        /// how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish
        {
            // The definition lists 0 to 99. Per its description, 0 means clip and 1 means a
            // differentiable function.
            get { return Options.Float["qsquish"]; }
            set { Options.Float["qsquish"] = value; }
        }

        /// <summary>
        /// Gets or sets the rc_qmod_amp.
        /// Experimental quantizer modulation
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp
        {
            get { return Options.Float["rc_qmod_amp"]; }
            set { Options.Float["rc_qmod_amp"] = value; }
        }

        /// <summary>
        /// Gets or sets the rc_qmod_freq.
        /// Experimental quantizer modulation
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq
        {
            get { return Options.Int["rc_qmod_freq"]; }
            set { Options.Int["rc_qmod_freq"] = value; }
        }

        /// <summary>
        /// Gets or sets the rc_eq.
        /// Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq
        {
            // rc_eq has no DefaultValue attribute because its definition default is null. The
            // string is stored as given.
            get { return Options.String["rc_eq"]; }
            set { Options.String["rc_eq"] = value; }
        }

        /// <summary>
        /// Gets or sets the rc_init_cplx.
        /// Initial complexity for 1-pass encoding
        /// </summary>
        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx
        {
            get { return Options.Float["rc_init_cplx"]; }
            set { Options.Float["rc_init_cplx"] = value; }
        }

        /// <summary>
        /// Gets or sets the rc_buf_aggressivity.
        /// Currently useless
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity
        {
            // Default is 1 in both the definition and the attribute, unlike the other float
            // options here, which default to 0.
            get { return Options.Float["rc_buf_aggressivity"]; }
            set { Options.Float["rc_buf_aggressivity"] = value; }
        }

        /// <summary>
        /// Gets or sets the border_mask.
        /// Increase the quantizer for macroblocks close to borders
        /// </summary>
        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask
        {
            get { return Options.Float["border_mask"]; }
            set { Options.Float["border_mask"] = value; }
        }

        /// <summary>
        /// Gets or sets the lmin.
        /// Minimum Lagrange factor (VBR)
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin
        {
            // The definition allows 0 to int.MaxValue, default 236. Nothing in this class checks
            // lmin against lmax.
            get { return Options.Int["lmin"]; }
            set { Options.Int["lmin"] = value; }
        }

        /// <summary>
        /// Gets or sets the lmax.
        /// Maximum Lagrange factor (VBR)
        /// </summary>
        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax
        {
            // The definition allows 0 to int.MaxValue, default 3658. The definition sets no bound
            // that links it to lmin.
            get { return Options.Int["lmax"]; }
            set { Options.Int["lmax"] = value; }
        }

        /// <summary>
        /// Gets or sets the skip_threshold.
        /// Frame skip threshold
        /// </summary>
        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold
        {
            get { return Options.Int["skip_threshold"]; }
            set { Options.Int["skip_threshold"] = value; }
        }

        /// <summary>
        /// Gets or sets the skip_factor.
        /// Frame skip factor
        /// </summary>
        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor
        {
            get { return Options.Int["skip_factor"]; }
            set { Options.Int["skip_factor"] = value; }
        }

        /// <summary>
        /// Gets or sets the skip_exp.
        /// Frame skip exponent
        /// </summary>
        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp
        {
            get { return Options.Int["skip_exp"]; }
            set { Options.Int["skip_exp"] = value; }
        }

        /// <summary>
        /// Gets or sets the skip_cmp.
        /// Frame skip compare function
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp
        {
            // The cast converts by number. The definition allows any int, so a stored 11 or 12
            // comes back as an enum value with no named member; the default 13 reads back as
            // dctmax.
            get { return (skip_cmpEnum?)Options.Int["skip_cmp"]; }
            // Null stays null through the cast. Otherwise the member's number is stored, so the
            // numbers in skip_cmpEnum must equal those in the skip_cmp definition.
            set { Options.Int["skip_cmp"] = (int?)value; }
        }

        /// <summary>
        /// Gets or sets the sc_threshold.
        /// Scene change threshold
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold
        {
            get { return Options.Int["sc_threshold"]; }
            set { Options.Int["sc_threshold"] = value; }
        }

        /// <summary>
        /// Gets or sets the noise_reduction.
        /// Noise reduction
        /// </summary>
        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction
        {
            get { return Options.Int["noise_reduction"]; }
            set { Options.Int["noise_reduction"] = value; }
        }

        /// <summary>
        /// Gets or sets the ps.
        /// RTP payload size in bytes
        /// </summary>
        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps
        {
            // The definition lists the full int range for ps, with 0 as default.
            get { return Options.Int["ps"]; }
            set { Options.Int["ps"] = value; }
        }

        /// <summary>
        /// Gets or sets the motion_est.
        /// Motion estimation algorithm
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            // The motion_est definition limits values to 0..2, matching the three members. The
            // default 1 reads back as epzs.
            get { return (motion_estEnum?)Options.Int["motion_est"]; }
            set { Options.Int["motion_est"] = (int?)value; }
        }

        /// <summary>
        /// Gets or sets the mepc.
        /// Motion estimation bitrate penalty compensation (1.0 = 256)
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc
        {
            // 256 stands for 1.0, so 128 means 0.5 and 512 means 2.0.
            get { return Options.Int["mepc"]; }
            set { Options.Int["mepc"] = value; }
        }

        /// <summary>
        /// Gets or sets the mepre.
        /// Pre motion estimation
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre
        {
            get { return Options.Int["mepre"]; }
            set { Options.Int["mepre"] = value; }
        }

        /// <summary>
        /// Gets or sets the intra_penalty.
        /// Penalty for intra blocks in block decision
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty
        {
            // The definition gives a minimum of 0 and a null maximum, so no upper bound is listed
            // for intra_penalty.
            get { return Options.Int["intra_penalty"]; }
            set { Options.Int["intra_penalty"] = value; }
        }

        /// <summary>
        /// Flags common for all mpegvideo-based encoders.
        /// </summary>
        [System.Flags]
        public enum mpv_flagsEnum
        {
            /// <summary>
            /// none = 0 has no entry in the mpv_flags definition. Every other member is a distinct
            /// power of two, so they can be combined, e.g. skip_rd | naq = 17.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// RD optimal MB level residual skipping
            /// </summary>
            [Description("RD optimal MB level residual skipping")]
            skip_rd = 1,
            /// <summary>
            /// Strictly enforce gop size
            /// </summary>
            [Description("Strictly enforce gop size")]
            strict_gop = 2,
            /// <summary>
            /// Use rate distortion optimization for qp selection
            /// </summary>
            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 4,
            /// <summary>
            /// use rate distortion optimization for CBP
            /// </summary>
            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 8,
            /// <summary>
            /// normalize adaptive quantization
            /// </summary>
            [Description("Normalize adaptive quantization")]
            naq = 16,
            /// <summary>
            /// always try a mb with mv=<0,0>
            /// </summary>
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 32,
        }

        /// <summary>
        /// Members are declared in the same order as the skip_cmp definition list, not in numeric
        /// order (dct264 = 14 comes before dctmax = 13). Conversions go by number, so only the
        /// numbers have to agree with the definition, not the order.
        /// </summary>
        public enum skip_cmpEnum
        {
            /// <summary>
            /// Sum of absolute differences, fast
            /// </summary>
            [Description("Sum of absolute differences, fast")]
            sad = 0,
            /// <summary>
            /// Sum of squared errors
            /// </summary>
            [Description("Sum of squared errors")]
            sse = 1,
            /// <summary>
            /// Sum of absolute Hadamard transformed differences
            /// </summary>
            [Description("Sum of absolute Hadamard transformed differences")]
            satd = 2,
            /// <summary>
            /// Sum of absolute DCT transformed differences
            /// </summary>
            [Description("Sum of absolute DCT transformed differences")]
            dct = 3,
            /// <summary>
            /// Sum of squared quantization errors, low quality
            /// </summary>
            [Description("Sum of squared quantization errors, low quality")]
            psnr = 4,
            /// <summary>
            /// Number of bits needed for the block
            /// </summary>
            [Description("Number of bits needed for the block")]
            bit = 5,
            /// <summary>
            /// Rate distortion optimal, slow
            /// </summary>
            [Description("Rate distortion optimal, slow")]
            rd = 6,
            /// <summary>
            /// Zero
            /// </summary>
            [Description("Zero")]
            zero = 7,
            /// <summary>
            /// Sum of absolute vertical differences
            /// </summary>
            [Description("Sum of absolute vertical differences")]
            vsad = 8,
            /// <summary>
            /// Sum of squared vertical differences
            /// </summary>
            [Description("Sum of squared vertical differences")]
            vsse = 9,
            /// <summary>
            /// Noise preserving sum of squared differences
            /// </summary>
            [Description("Noise preserving sum of squared differences")]
            nsse = 10,
            /// <summary>
            /// dct264, dctmax and chroma have a null description in the definition, so they get a
            /// generic Description and no summary.
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,
            [Description("The dctmax value")]
            dctmax = 13,
            /// <summary>
            /// At 256, chroma sits far above the other numbers. It still converts by value like
            /// every other member.
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,
            /// <summary>
            /// Sum of absolute differences, median predicted
            /// </summary>
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }

        /// <summary>
        /// These numbers must match the motion_est definition because the property casts by value.
        /// The definition gives no descriptions, hence the generic ones here.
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
    }
}
