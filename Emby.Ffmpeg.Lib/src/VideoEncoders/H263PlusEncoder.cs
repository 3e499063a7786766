/*
 * Describes an H.263+ video encoder, keyed "h263p", to VideoEncoderBase: its capabilities, an
 * empty hardware device list, a single yuv420p pixel format, and a table of option definitions.
 * The table is built once by CreateOptionDefinitions through the static OptionDefinitions
 * initializer, and that same collection is handed to the base constructor of every instance. Each
 * typed nullable property then reads and writes its value through the inherited Options store. It
 * picks the Bool, Int, Float, String or Flags indexer by type and uses a key equal to a definition
 * id in the table. Enum options are kept as integers and cast at the property boundary, while
 * mpv_flags is kept as a flags string and parsed into mpv_flagsEnum.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
    using System.ComponentModel;
    using Common;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Sealed, so no subclass can add to or alter this option set; Serializable marks instances for
    /// .NET runtime serialization.
    /// </summary>
    [Serializable]
    public sealed class H263PlusEncoder : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition, flag value and enum value built below carries this same
        /// combination, marking each one as an encoding parameter for video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// Key passed first to the base constructor; it names the encoder these options belong to.
        /// </summary>
        private const string ConstKey = "h263p";
        private const string ConstDescription = "H.263+ / H.263-1998 / H.263 version 2";
        /// <summary>
        /// Capability values handed unchanged to the base constructor, together with the threading
        /// mode on the next line.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        /// <summary>
        /// Empty array, so no hardware device is listed for this encoder; being static, one array
        /// object is shared by all instances.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// yuv420p is the only pixel format offered, with endianness left unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new[] { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

        /// <summary>
        /// Each member is a distinct single bit, so members OR together: skip_rd | qp_rd | mv0
        /// gives 0x25 (37), and none (0) means no flag is set. Member names repeat the flag names
        /// registered for mpv_flags in the definition table, so a change to one list needs the same
        /// change in the other.
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum : int //   -   E..V....... Flags common for all mpegvideo-based encoders.
        {
            /// <summary>
            /// Zero is the empty combination rather than a bit, so HasFlag(none) returns true for
            /// every value and cannot be used to test for it; compare with none directly.
            /// </summary>
            [Description("No flag is set")]
            none = 0x00000000,
            [Description("RD optimal MB level residual skipping")]
            skip_rd = 0x00000001, //            -   E..V....... RD optimal MB level residual skipping
            [Description("Strictly enforce gop size")]
            strict_gop = 0x00000002, //            -   E..V....... Strictly enforce gop size
            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 0x00000004, //            -   E..V....... Use rate distortion optimization for qp selection
            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 0x00000008, //            -   E..V....... use rate distortion optimization for CBP
            [Description("Normalize adaptive quantization")]
            naq = 0x00000010, //            -   E..V....... normalize adaptive quantization
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 0x00000020, //            -   E..V....... always try a mb with mv=<0,0>
        }

        /// <summary>
        /// No per-instance state is created here; every argument is a static constant or the static
        /// definition table, so all instances start from the same description.
        /// </summary>
        public H263PlusEncoder()
            : base(
                ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstHwDevices,
                ConstPixelFormats,
                OptionDefinitions)
        { }

        /// <summary>
        /// Evaluated once during static initialization; CreateOptionDefinitions only reads the
        /// const ConstFlags1, so it does not depend on the order of the static fields above.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = CreateOptionDefinitions();

        /// <summary>
        /// Builds a new collection on each call, though only the static initializer above calls it.
        /// Entries are positional: id, description, default, then flags and, for numeric kinds, a
        /// minimum and maximum; OptionDefBool also takes its default as text ("False").
        /// </summary>
        private static OptionDefCollection CreateOptionDefinitions()
        {
                // Ids here are the keys the properties below pass to Options, so renaming an entry
                // means renaming the matching key there. Bounds of int.MinValue/int.MaxValue or
                // float.MinValue/float.MaxValue leave an option effectively unbounded, while
                // qsquish is kept to 0..99, motion_est to 0..2, and several integers start at 0.
                // Flag and enum entries list their accepted names with their own descriptions;
                // skip_cmp's table holds 15 values, not ordered by number, with no entries for 11
                // and 12.
                var result = new OptionDefCollection
                {
                      // id                        // description                                                                             // default  //flags
                    new OptionDefBool("umv",
                        "Use unlimited motion vectors.", false, "False",
                        ConstFlags1),
                    new OptionDefBool("aiv",
                        "Use alternative inter VLC.", false, "False",
                        ConstFlags1),
                    new OptionDefBool("obmc",
                        "use overlapped block motion compensation.", false, "False",
                        ConstFlags1),
                    new OptionDefBool("structured_slices",
                        "Write slice start position at every GOB header instead of just GOB number.", false, "False",
                        ConstFlags1),
                    new OptionDefFlags("mpv_flags",
                        "Flags common for all mpegvideo-based encoders.", null, ConstFlags1, new FlagValueCollection
                        {
                            // value   flag name    // description                                                                         //help  // flags
                            { "skip_rd", "RD optimal MB level residual skipping",      ConstFlags1},
                            { "strict_gop", "Strictly enforce gop size",                 ConstFlags1},
                            { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1},
                            { "cbp_rd", "use rate distortion optimization for CBP",        ConstFlags1},
                            { "naq", "normalize adaptive quantization",                 ConstFlags1},
                            { "mv0", "always try a mb with mv=<0,0>",                   ConstFlags1}
                        }
                    ),
                    new OptionDefInt("luma_elim_threshold",
                        "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("chroma_elim_threshold",
                        "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("quantizer_noise_shaping", string.Empty, 0,
                        ConstFlags1, 0, int.MaxValue),
                    new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0,
                        ConstFlags1, 0, int.MaxValue),
                    new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0,
                        ConstFlags1, 0, 99),
                    new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0,
                        ConstFlags1, float.MinValue, float.MaxValue),
                    new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions " +
                                                       "defined in the section 'Expression Evaluation', the following functions are available: " +
                                                       "bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv " +
                                                       "fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null,
                        ConstFlags1),
                    new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0,
                        ConstFlags1, float.MinValue, float.MaxValue),
                    new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1.0f,
                        ConstFlags1, float.MinValue, float.MaxValue),
                    new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0,
                    ConstFlags1, float.MinValue, float.MaxValue),
                    new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236,
                        ConstFlags1, 0, int.MaxValue),
                    new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658,
                        ConstFlags1, 0, int.MaxValue),
                    new OptionDefInt("skip_threshold", "Frame skip threshold", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("skip_factor", "Frame skip factor", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("skip_exp", "Frame skip exponent", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefEnum("skip_cmp", "Frame skip compare function", 13,
                        ConstFlags1, int.MinValue, int.MaxValue, null, new EnumValueCollection
                        {
                            // value  name     // description                                                                         //help  // flags
                            { 0, "sad", "Sum of absolute differences, fast", ConstFlags1},
                            { 1, "sse", "Sum of squared errors", ConstFlags1},
                            { 2, "satd", "Sum of absolute Hadamard transformed differences", ConstFlags1},
                            { 3, "dct", "Sum of absolute DCT transformed differences", ConstFlags1},
                            { 4, "psnr", "Sum of squared quantization errors, low quality", ConstFlags1},
                            { 5, "bit", "Number of bits needed for the block", ConstFlags1},
                            { 6, "rd", "Rate distortion optimal, slow", ConstFlags1},
                            { 7, "zero", "Zero", ConstFlags1},
                            { 8, "vsad", "Sum of absolute vertical differences", ConstFlags1},
                            { 9, "vsse", "Sum of squared vertical differences", ConstFlags1},
                            { 10, "nsse", "Noise preserving sum of squared differences", ConstFlags1},
                            { 14, "dct264", null, ConstFlags1},
                            { 13, "dctmax", null, ConstFlags1},
                            { 256, "chroma", null, ConstFlags1},
                            { 15, "msad", "Sum of absolute differences, median predicted", ConstFlags1}
                        }
                    ),
                    new OptionDefInt("sc_threshold", "Scene change threshold", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("noise_reduction", "Noise reduction", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("ps", "RTP payload size in bytes", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefEnum("motion_est", "motion estimation algorithm", 1,
                        ConstFlags1, 0, 2, null, new EnumValueCollection
                        {
                            // value value   // description                                                                         //help  // flags
                            { 0, "zero",    null, ConstFlags1},
                            { 1, "epzs",   null, ConstFlags1},
                            { 2, "xone",    null, ConstFlags1 },
                        }
                    ),
                    new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("mepre", "pre motion estimation", 0,
                        ConstFlags1, int.MinValue, int.MaxValue),
                    new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0,
                        ConstFlags1, 0, null)
                };
                return result;
        }

        /// <summary>
        /// Like the properties after it, this passes straight through to the inherited Options
        /// store under its definition id. The type is nullable, so null can be assigned and
        /// returned alongside true and false. The DefaultValue attribute repeats the definition's
        /// default of false, and the two should agree.
        /// </summary>
        [Description("Use unlimited motion vectors.")]
        [DefaultValue(false)]
        public bool? umv { get => Options.Bool["umv"]; set => Options.Bool["umv"] = value; }
        [Description("Use alternative inter VLC.")]
        [DefaultValue(false)]
        public bool? aiv { get => Options.Bool["aiv"]; set => Options.Bool["aiv"] = value; }
        [Description("Use overlapped block motion compensation.")]
        [DefaultValue(false)]
        public bool? obmc { get => Options.Bool["obmc"]; set => Options.Bool["obmc"] = value; }
        [Description("Write slice start position at every GOB header instead of just GOB number.")]
        [DefaultValue(false)]
        public bool? structured_slices { get => Options.Bool["structured_slices"]; set => Options.Bool["structured_slices"] = value; }
        /// <summary>
        /// Unlike the other properties, the value is stored as text in Options.Flags: the setter
        /// turns the enum into a flags string and the getter parses that string back into
        /// mpv_flagsEnum. The definition's default is null, matching DefaultValue(null).
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags { get => Options.Flags["mpv_flags"].ParseAsFlags<mpv_flagsEnum>(); set => Options.Flags["mpv_flags"] = value.ToFlagsString(); }
        /// <summary>
        /// Negative thresholds are allowed by the definition's int.MinValue lower bound, and per
        /// the description a negative value also brings in the DC coefficient; the chrominance
        /// option below follows the same rule.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold { get => Options.Int["luma_elim_threshold"]; set => Options.Int["luma_elim_threshold"] = value; }
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold { get => Options.Int["chroma_elim_threshold"]; set => Options.Int["chroma_elim_threshold"] = value; }
        /// <summary>
        /// The definition gives this option no description text and limits the value to zero and
        /// above.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping { get => Options.Int["quantizer_noise_shaping"]; set => Options.Int["quantizer_noise_shaping"] = value; }
        /// <summary>
        /// The definition range starts at 0, which is also the default.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate { get => Options.Int["error_rate"]; set => Options.Int["error_rate"] = value; }
        /// <summary>
        /// The only float option given an upper bound other than float.MaxValue: the definition
        /// keeps it between 0 and 99.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish { get => Options.Float["qsquish"]; set => Options.Float["qsquish"] = value; }
        /// <summary>
        /// Paired with rc_qmod_freq below, which shares the same description but is stored as an
        /// int rather than a float.
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp { get => Options.Float["rc_qmod_amp"]; set => Options.Float["rc_qmod_amp"] = value; }
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq { get => Options.Int["rc_qmod_freq"]; set => Options.Int["rc_qmod_freq"] = value; }
        /// <summary>
        /// The only option with no DefaultValue attribute; as a reference type it needs no nullable
        /// wrapper, and the definition's default is null. The expression text is stored as given,
        /// through Options.String.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section " +
                     "'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants " +
                     "are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq { get => Options.String["rc_eq"]; set => Options.String["rc_eq"] = value; }
        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx { get => Options.Float["rc_init_cplx"]; set => Options.Float["rc_init_cplx"] = value; }
        /// <summary>
        /// DefaultValue(1) matches the definition's 1.0f; this is the only float option whose
        /// default is not 0.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity { get => Options.Float["rc_buf_aggressivity"]; set => Options.Float["rc_buf_aggressivity"] = value; }
        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask { get => Options.Float["border_mask"]; set => Options.Float["border_mask"] = value; }
        /// <summary>
        /// lmin and lmax carry the same non-zero defaults in their attributes as in the definition
        /// table, and both have a lower bound of 0; no code in this class relates one value to the
        /// other.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin { get => Options.Int["lmin"]; set => Options.Int["lmin"] = value; }
        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax { get => Options.Int["lmax"]; set => Options.Int["lmax"] = value; }
        /// <summary>
        /// The three frame-skip integers here (threshold, factor, exponent) all default to 0 and
        /// accept any int in the definition.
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
        /// Values are not contiguous: 11 and 12 are absent, dct264 (14) is declared before dctmax
        /// (13), and chroma is 256. The enum is not marked Flags, and its numbers match the
        /// skip_cmp value table in the definitions.
        /// </summary>
        public enum skip_cmpEnum : int           //     E..V....... Frame skip compare function (default dctmax)
        {
            [Description("Sum of absolute differences, fast")]
            sad = 0,        //        E..V....... Sum of absolute differences, fast
            [Description("Sum of squared errors")]
            sse = 1,        //        E..V....... Sum of squared errors
            [Description("Sum of absolute Hadamard transformed differences")]
            satd = 2,        //        E..V....... Sum of absolute Hadamard transformed differences
            [Description("Sum of absolute DCT transformed differences")]
            dct = 3,        //        E..V....... Sum of absolute DCT transformed differences
            [Description("Sum of squared quantization errors, low quality")]
            psnr = 4,        //        E..V....... Sum of squared quantization errors, low quality
            [Description("Number of bits needed for the block")]
            bit = 5,        //        E..V....... Number of bits needed for the block
            [Description("Rate distortion optimal, slow")]
            rd = 6,        //        E..V....... Rate distortion optimal, slow
            [Description("Zero")]
            zero = 7,        //        E..V....... Zero
            [Description("Sum of absolute vertical differences")]
            vsad = 8,        //        E..V....... Sum of absolute vertical differences
            [Description("Sum of squared vertical differences")]
            vsse = 9,        //        E..V....... Sum of squared vertical differences
            [Description("Noise preserving sum of squared differences")]
            nsse = 10,        //        E..V....... Noise preserving sum of squared differences
            /// <summary>
            /// dct264, dctmax and chroma have null descriptions in the definition table; the texts
            /// here only repeat their names.
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,
            [Description("The dctmax value")]
            dctmax = 13,
            /// <summary>
            /// chroma's value of 256 lies apart from the 0 to 15 range used by every other member.
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,        //        E..V....... Sum of absolute differences, median predicted
        }
        /// <summary>
        /// The stored int is cast to and from skip_cmpEnum with no range check, so an integer
        /// outside the named values comes back as an unnamed enum value. The default 13 corresponds
        /// to dctmax.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp { get => (skip_cmpEnum?)Options.Int["skip_cmp"]; set => Options.Int["skip_cmp"] = (int?)value; }
        /// <summary>
        /// The scene change threshold and noise reduction below both accept any int in the
        /// definition and default to 0.
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold { get => Options.Int["sc_threshold"]; set => Options.Int["sc_threshold"] = value; }
        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction { get => Options.Int["noise_reduction"]; set => Options.Int["noise_reduction"] = value; }
        /// <summary>
        /// Size in bytes; the default is 0, and the definition allows any int, negatives included.
        /// </summary>
        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps { get => Options.Int["ps"]; set => Options.Int["ps"] = value; }
        /// <summary>
        /// Values 0 to 2 match the definition's range for motion_est exactly, and the table's
        /// default of 1 is epzs.
        /// </summary>
        public enum motion_estEnum : int      // E..V....... Motion estimation algorithm (default epzs)
        {
            [Description("The zero value")]
            zero = 0,
            [Description("The epzs value")]
            epzs = 1,
            [Description("The xone value")]
            xone = 2,
        }
        /// <summary>
        /// Cast between int and motion_estEnum like skip_cmp; values within the definition's 0..2
        /// range each map to a named member.
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est { get => (motion_estEnum?)Options.Int["motion_est"]; set => Options.Int["motion_est"] = (int?)value; }
        /// <summary>
        /// Fixed-point scale where 256 stands for 1.0: 128 means 0.5 and 512 means 2.0, so the
        /// default of 256 is 1.0.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc { get => Options.Int["mepc"]; set => Options.Int["mepc"] = value; }
        /// <summary>
        /// The default is 0, and the definition allows any int.
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre { get => Options.Int["mepre"]; set => Options.Int["mepre"] = value; }
        /// <summary>
        /// The definition sets a lower bound of 0 and passes null for the upper bound, where the
        /// other integer options give int.MaxValue or another number.
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty { get => Options.Int["intra_penalty"]; set => Options.Int["intra_penalty"] = value; }

    }
}
