/*
 * Describes the "wmv1" video encoder to the wrapper and exposes its settings as typed properties.
 * A static table of option definitions holds each setting's name, help text, default, range and
 * flags, and is handed once to the base constructor. Each property reads or writes the instance's
 * Options store under the same key string as its table entry. Integer, float and string settings
 * go through the Int, Float and String indexers. Enum settings are kept as ints, and the flag set
 * is kept as a string. The nested enums copy the numbers and names of the table's value lists, so
 * casts and conversions match the stored values.
 */
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Indexers;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    /// <summary>
    /// A sealed encoder descriptor built only from the constants below. It claims no general or
    /// threading capabilities and no hardware devices, and accepts a single pixel format. All of
    /// its per-instance state is the Options store inherited from VideoEncoderBase.
    /// </summary>
    [Serializable]
    public sealed class wmv1 : VideoEncoderBase
    {
        /// <summary>
        /// Every definition and every enum or flag value in the table carries this same pair of
        /// flags, marking it as an encoding-side video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "wmv1";
        private const string ConstDescription = "Windows Media Video 7";
        /// <summary>
        /// None for both capability sets, so the base class is told this encoder offers no special
        /// general or threading features.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// An empty array rather than null, so code that walks the device list finds nothing to
        /// iterate.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
		/// <summary>
		/// The only input format offered is planar YUV 4:2:0 with unspecified byte order.
		/// </summary>
		private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[]
		{
            new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.Unspecified)
        };

        /// <summary>
        /// Static initializers run before any instance constructor, so the pixel format array and
        /// OptionDefinitions are fully built when they reach the base class. Every instance shares
        /// the same definition collection.
        /// </summary>
        public wmv1() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Built once per type. Each entry takes a name, help text, default, flags and, for numeric
        /// kinds, a minimum and maximum. Enum entries then add a null and their value list. The
        /// defaults match the DefaultValue attributes on the properties, for example lmin 236, lmax
        /// 3658 and mepc 256. skip_cmp lists its values out of numeric order, and its default 13 is
        /// dctmax. intra_penalty passes null as its upper bound where the other integer entries
        /// pass int.MaxValue.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            { new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, ConstFlags1, new FlagValueCollection
                {
                    { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                    { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                    { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                    { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                    { "naq", "normalize adaptive quantization", ConstFlags1 },
                    { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 },
                })},
            { new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("quantizer_noise_shaping", "", 0, ConstFlags1, 0, int.MaxValue) },
            { new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, ConstFlags1, 0, int.MaxValue) },
            { new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, ConstFlags1, 0, 99) },
            { new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0, ConstFlags1, float.MinValue, float.MaxValue) },
            { new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1) },
            { new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0, ConstFlags1, float.MinValue, float.MaxValue) },
            { new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1, ConstFlags1, float.MinValue, float.MaxValue) },
            { new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0, ConstFlags1, float.MinValue, float.MaxValue) },
            { new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, ConstFlags1, 0, int.MaxValue) },
            { new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, ConstFlags1, 0, int.MaxValue) },
            { new OptionDefInt("skip_threshold", "Frame skip threshold", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("skip_factor", "Frame skip factor", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("skip_exp", "Frame skip exponent", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefEnum("skip_cmp", "Frame skip compare function", 13, ConstFlags1, int.MinValue, int.MaxValue, null, new EnumValueCollection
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
                }) },
            { new OptionDefInt("sc_threshold", "Scene change threshold", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("noise_reduction", "Noise reduction", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("ps", "RTP payload size in bytes", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
                {
                    { 0, "zero", null, ConstFlags1 },
                    { 1, "epzs", null, ConstFlags1 },
                    { 2, "xone", null, ConstFlags1 },
                })},
            { new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("mepre", "pre motion estimation", 0, ConstFlags1, int.MinValue, int.MaxValue) },
            { new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, ConstFlags1, 0, null) },
        };

        /// <summary>
        /// The only setting with a null default. It holds a combination of the mpv_flagsEnum bits
        /// rather than a single choice.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            // The value is stored as text in Options.Flags and converted through FlagsConverter on
            // every get and set. This works because the enum member names match the flag names in
            // the table. For example, skip_rd | naq is the integer 1 + 16 = 17 and stands for
            // those two named flags.
            get { return FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]); }
            set { Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString<mpv_flagsEnum>(value); }
        }

        /// <summary>
        /// A negative threshold also brings the DC coefficient into the elimination test, which is
        /// why the table allows the full int range here and for chroma.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold
        {
            get { return Options.Int["luma_elim_threshold"]; }
            set { Options.Int["luma_elim_threshold"] = value; }
        }

        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold
        {
            get { return Options.Int["chroma_elim_threshold"]; }
            set { Options.Int["chroma_elim_threshold"] = value; }
        }

        /// <summary>
        /// The table gives this setting no help text and a range of 0 to int.MaxValue, so negative
        /// values fall outside its declared bounds. The same bounds apply to error_rate.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping
        {
            get { return Options.Int["quantizer_noise_shaping"]; }
            set { Options.Int["quantizer_noise_shaping"] = value; }
        }

        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate
        {
            get { return Options.Int["error_rate"]; }
            set { Options.Int["error_rate"] = value; }
        }

        /// <summary>
        /// Declared in the table as a float from 0 to 99. Per its description, 0 clips the
        /// quantizer and 1 uses a differentiable function.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish
        {
            get { return Options.Float["qsquish"]; }
            set { Options.Float["qsquish"] = value; }
        }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp
        {
            get { return Options.Float["rc_qmod_amp"]; }
            set { Options.Float["rc_qmod_amp"] = value; }
        }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq
        {
            get { return Options.Int["rc_qmod_freq"]; }
            set { Options.Int["rc_qmod_freq"] = value; }
        }

        /// <summary>
        /// The only string setting and the only property with no DefaultValue attribute. Its table
        /// default is null. The text is an expression that may use bits2qp, qp2bits and the
        /// constants named in the description.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq
        {
            get { return Options.String["rc_eq"]; }
            set { Options.String["rc_eq"] = value; }
        }

        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx
        {
            get { return Options.Float["rc_init_cplx"]; }
            set { Options.Float["rc_init_cplx"] = value; }
        }

        /// <summary>
        /// Defaults to 1, unlike the other float settings, which all default to 0.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity
        {
            get { return Options.Float["rc_buf_aggressivity"]; }
            set { Options.Float["rc_buf_aggressivity"] = value; }
        }

        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask
        {
            get { return Options.Float["border_mask"]; }
            set { Options.Float["border_mask"] = value; }
        }

        /// <summary>
        /// lmin and lmax are separate integer settings, each bounded only to 0 through
        /// int.MaxValue. The table holds no rule tying one to the other, so any check that lmin
        /// stays at or below lmax must happen outside these properties.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin
        {
            get { return Options.Int["lmin"]; }
            set { Options.Int["lmin"] = value; }
        }

        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax
        {
            get { return Options.Int["lmax"]; }
            set { Options.Int["lmax"] = value; }
        }

        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold
        {
            get { return Options.Int["skip_threshold"]; }
            set { Options.Int["skip_threshold"] = value; }
        }

        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor
        {
            get { return Options.Int["skip_factor"]; }
            set { Options.Int["skip_factor"] = value; }
        }

        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp
        {
            get { return Options.Int["skip_exp"]; }
            set { Options.Int["skip_exp"] = value; }
        }

        /// <summary>
        /// The table default 13 corresponds to skip_cmpEnum.dctmax.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp
        {
            // The int is cast straight to the enum. C# enum casts do not check membership, so a
            // stored 11 or 12, which no member has, comes back as an unnamed enum value rather
            // than failing. Null passes through as null in both directions.
            get { return (skip_cmpEnum?)Options.Int["skip_cmp"]; }
            set { Options.Int["skip_cmp"] = (int?)value; }
        }

        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold
        {
            get { return Options.Int["sc_threshold"]; }
            set { Options.Int["sc_threshold"] = value; }
        }

        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction
        {
            get { return Options.Int["noise_reduction"]; }
            set { Options.Int["noise_reduction"] = value; }
        }

        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps
        {
            get { return Options.Int["ps"]; }
            set { Options.Int["ps"] = value; }
        }

        /// <summary>
        /// Stored as an int and cast the same way. The table limits it to 0 through 2, the three
        /// members of motion_estEnum, with epzs (1) as the default.
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            get { return (motion_estEnum?)Options.Int["motion_est"]; }
            set { Options.Int["motion_est"] = (int?)value; }
        }

        /// <summary>
        /// Fixed point with 256 meaning 1.0, so 128 gives 0.5 and 384 gives 1.5.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc
        {
            get { return Options.Int["mepc"]; }
            set { Options.Int["mepc"] = value; }
        }

        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre
        {
            get { return Options.Int["mepre"]; }
            set { Options.Int["mepre"] = value; }
        }

        /// <summary>
        /// The lower bound is 0, and the upper bound is the null given in the table.
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty
        {
            get { return Options.Int["intra_penalty"]; }
            set { Options.Int["intra_penalty"] = value; }
        }

        /// <summary>
        /// The numbers are copied from the motion_est value list so that the int casts in the
        /// property line up with the table.
        /// </summary>
        public enum motion_estEnum
        {
            [Description("The zero value")]
            zero = 0,
            [Description("The epzs value")]
            epzs = 1,
            [Description("The xone value")]
            xone = 2
        }

        /// <summary>
        /// Each member is a distinct power of two, so members combine with bitwise OR. none (0) has
        /// no entry in the table's flag list and means that no bit is set.
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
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
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 32
        }
        /// <summary>
        /// The numbers are copied from the skip_cmp value list, including the gap at 11 and 12, the
        /// out-of-order 14 and 13, and chroma at 256, so that casts to and from the stored int
        /// match the table.
        /// </summary>
        public enum skip_cmpEnum
        {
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
            [Description("The dct264 value")]
            dct264 = 14,
            [Description("The dctmax value")]
            dctmax = 13,
            [Description("The chroma value")]
            chroma = 256,
            [Description("Sum of absolute differences, median predicted")]
            msad = 15
        }
    }
}
