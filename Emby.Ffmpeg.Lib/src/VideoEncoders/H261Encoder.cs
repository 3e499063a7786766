/*
 * Describes the H.261 video encoder to the library. It passes a key, a display description, no
 * general or threading capabilities, an empty hardware-device list, one yuv420p pixel format and a
 * static table of option definitions to the VideoEncoderBase constructor. Each typed property
 * reads or writes one entry of the inherited Options store, using the same string key as its entry
 * in the table, so a renamed option must change in both places. Numeric and string options go
 * straight through the typed Int, Float or String stores. Enum properties cast the stored integer
 * in both directions, and the flags property converts through FlagsConverter.
 */
using System;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Sealed encoder descriptor whose instances carry only option values; the definition table is
    /// static, so every instance shares one copy.
    /// </summary>
    [Serializable()]
    public sealed class H261Encoder : VideoEncoderBase
    {
        /// <summary>
        /// Tag combination applied to every option, flag value and enum value in the table below,
        /// so every entry carries the same marking.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        /// <summary>
        /// Key string handed to the base constructor together with the display description on the
        /// next line.
        /// </summary>
        private const string ConstKey = "h261";
        private const string ConstDescription = "H.261";
        /// <summary>
        /// No general capabilities are declared for this encoder.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        /// <summary>
        /// No threading capabilities are declared, so nothing here advertises multithreaded
        /// encoding.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// A zero-length array rather than null, so the base always receives a device list, just an
        /// empty one.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };
        /// <summary>
        /// The only pixel format listed is yuv420p, with endianness left unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

        /// <summary>
        /// Built once when the type initializes and handed to every instance through the
        /// constructor. Each entry's name must equal the key used by the matching property below.
        /// The min and max arguments state the allowed range. For example, qsquish is bounded to 0
        /// through 99, motion_est to 0 through 2, and several counts such as error_rate start at 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
                new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, ConstFlags1,
                    new FlagValueCollection
                    {
                        { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                        { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                        { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                        { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                        { "naq", "normalize adaptive quantization", ConstFlags1 },
                        { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 }
                    }),
                new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("quantizer_noise_shaping", "", 0, flags: ConstFlags1, min: 0, max: int.MaxValue),
                new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, flags: ConstFlags1, min: 0, max: int.MaxValue),
                new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, flags: ConstFlags1, min: 0f, max: 99f),
                new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0, flags: ConstFlags1, min: float.MinValue, max: float.MaxValue),
                new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, flags: ConstFlags1),
                new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0, flags: ConstFlags1, min: float.MinValue, max: float.MaxValue),
                new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1f, flags: ConstFlags1, min: float.MinValue, max: float.MaxValue),
                new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0, flags: ConstFlags1, min: float.MinValue, max: float.MaxValue),
                new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, flags: ConstFlags1, min: 0, max: int.MaxValue),
                new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, flags: ConstFlags1, min: 0, max: int.MaxValue),
                new OptionDefInt("skip_threshold", "Frame skip threshold", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("skip_factor", "Frame skip factor", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("skip_exp", "Frame skip exponent", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefEnum("skip_cmp", "Frame skip compare function", 13, ConstFlags1, int.MinValue, int.MaxValue, null,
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
                        { 14, "dct264" , null, ConstFlags1 },
                        { 13, "dctmax" , null, ConstFlags1 },
                        { 256, "chroma" , null, ConstFlags1 },
                        { 15, "msad", "Sum of absolute differences, median predicted", ConstFlags1 }
                    }),
                new OptionDefInt("sc_threshold", "Scene change threshold", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("noise_reduction", "Noise reduction", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("ps", "RTP payload size in bytes", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 2, null,
                    new EnumValueCollection
                    {
                        { 0, "zero", null, ConstFlags1 },
                        { 1, "epzs", null, ConstFlags1 },
                        { 2, "xone", null, ConstFlags1 }
                    }),
                new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("mepre", "pre motion estimation", 0, flags: ConstFlags1, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, flags: ConstFlags1, min: 0),

            };

        /// <summary>
        /// All construction work is delegated to the base class; the constants and the shared
        /// definition table are the only inputs, so there is no per-instance setup here.
        /// </summary>
        public H261Encoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }


        /// <summary>
        /// Reads the stored flags entry and parses it into mpv_flagsEnum, and writes by converting
        /// the enum back through FlagsConverter. For example, skip_rd combined with naq is the
        /// value 1 + 16 = 17 before conversion.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags { get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]); set => Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// Nullable so the store entry can be left unset. The definition allows any int, and per
        /// its description a negative threshold also considers the dc coefficient.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold { get => Options.Int["luma_elim_threshold"]; set => Options.Int["luma_elim_threshold"] = value; }

        /// <summary>
        /// Chrominance counterpart of luma_elim_threshold, with the same unrestricted int range and
        /// default 0.
        /// </summary>
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold { get => Options.Int["chroma_elim_threshold"]; set => Options.Int["chroma_elim_threshold"] = value; }

        /// <summary>
        /// Its table entry has an empty description, so the attribute here only repeats the name.
        /// The definition requires a value of 0 or more.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping { get => Options.Int["quantizer_noise_shaping"]; set => Options.Int["quantizer_noise_shaping"] = value; }

        /// <summary>
        /// The definition allows only values of 0 or more, with 0 as the default.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate { get => Options.Int["error_rate"]; set => Options.Int["error_rate"] = value; }

        /// <summary>
        /// Per the description, 0 selects clipping and 1 a differentiable function. The definition
        /// bounds the value to 0 through 99.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish { get => Options.Float["qsquish"]; set => Options.Float["qsquish"] = value; }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp { get => Options.Float["rc_qmod_amp"]; set => Options.Float["rc_qmod_amp"] = value; }

        /// <summary>
        /// Integer partner of rc_qmod_amp. Both carry the same description but are stored under
        /// separate keys and types.
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq { get => Options.Int["rc_qmod_freq"]; set => Options.Int["rc_qmod_freq"] = value; }

        /// <summary>
        /// Has no DefaultValue attribute, matching the null default of its table entry. Being a
        /// reference type, it needs no nullable wrapper to express the unset state.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq { get => Options.String["rc_eq"]; set => Options.String["rc_eq"] = value; }

        /// <summary>
        /// Float option with default 0 and an unrestricted float range in the definition.
        /// </summary>
        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx { get => Options.Float["rc_init_cplx"]; set => Options.Float["rc_init_cplx"] = value; }

        /// <summary>
        /// Default 1 here matches the 1f default in the table, and is the only float option whose
        /// default is not 0.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity { get => Options.Float["rc_buf_aggressivity"]; set => Options.Float["rc_buf_aggressivity"] = value; }

        /// <summary>
        /// Float option with default 0; the definition places no practical bound on it.
        /// </summary>
        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask { get => Options.Float["border_mask"]; set => Options.Float["border_mask"] = value; }

        /// <summary>
        /// Lower Lagrange bound, default 236. It pairs with lmax, whose default 3658 is larger, and
        /// the definition restricts both to non-negative values.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin { get => Options.Int["lmin"]; set => Options.Int["lmin"] = value; }

        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax { get => Options.Int["lmax"]; set => Options.Int["lmax"] = value; }

        /// <summary>
        /// First of three frame-skip integers (threshold, factor, exponent), each defaulting to 0
        /// with an unrestricted range.
        /// </summary>
        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold { get => Options.Int["skip_threshold"]; set => Options.Int["skip_threshold"] = value; }

        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor { get => Options.Int["skip_factor"]; set => Options.Int["skip_factor"] = value; }

        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp { get => Options.Int["skip_exp"]; set => Options.Int["skip_exp"] = value; }

        /// <summary>
        /// Casts the stored integer to skip_cmpEnum and back. The default 13 maps to dctmax rather
        /// than the first member. C# casts do not check membership, so a stored 11 or 12 would come
        /// back as an unnamed enum value.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp { get => (skip_cmpEnum?)Options.Int["skip_cmp"]; set => Options.Int["skip_cmp"] = (int?)value; }

        /// <summary>
        /// Integer option with default 0 and an unrestricted range.
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold { get => Options.Int["sc_threshold"]; set => Options.Int["sc_threshold"] = value; }

        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction { get => Options.Int["noise_reduction"]; set => Options.Int["noise_reduction"] = value; }

        /// <summary>
        /// Payload size in bytes, with default 0; the definition puts no lower bound on it.
        /// </summary>
        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps { get => Options.Int["ps"]; set => Options.Int["ps"] = value; }

        /// <summary>
        /// Casts between the stored integer and motion_estEnum. The default 1 is epzs, and the
        /// definition range 0 to 2 covers exactly the three members.
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est { get => (motion_estEnum?)Options.Int["motion_est"]; set => Options.Int["motion_est"] = (int?)value; }

        /// <summary>
        /// Scaled so that 256 stands for 1.0; for example, 128 expresses 0.5 and 512 expresses 2.0.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc { get => Options.Int["mepc"]; set => Options.Int["mepc"] = value; }

        /// <summary>
        /// Integer option with default 0 and an unrestricted range.
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre { get => Options.Int["mepre"]; set => Options.Int["mepre"] = value; }

        /// <summary>
        /// The definition sets only a minimum of 0, so negative penalties are outside its declared
        /// range.
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty { get => Options.Int["intra_penalty"]; set => Options.Int["intra_penalty"] = value; }

        /// <summary>
        /// Each member is a distinct power of two whose name matches a flag value in the mpv_flags
        /// definition, so members combine by bitwise OR; none (0) means no flag is set.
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
        /// Values mirror the skip_cmp EnumValueCollection. They are not contiguous: 11 and 12 are
        /// absent, 13 and 14 are declared in reverse order, and chroma jumps to 256.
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

        /// <summary>
        /// Numeric values match the three motion_est entries in the table, 0 through 2, so the
        /// property's casts round-trip for every value the definition allows.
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

    }
}
