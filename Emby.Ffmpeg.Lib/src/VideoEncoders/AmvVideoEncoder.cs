/*
 * Describes the ffmpeg "amv" video encoder to the rest of the program: a fixed identity (key,
 * description, no general or threading capability bits, no hardware devices, and little-endian
 * yuv420p as the only pixel format) plus a static table of option definitions, all handed to the
 * base class constructor. Each typed property reads and writes one named entry in the Options
 * store inherited from the base, choosing the Flags, Int, Float, String or Bool map by the
 * option's kind. Enum properties cast to and from the stored int, and the flags property converts
 * to and from text. The same key string ties together a definition, its property accessors and,
 * for enums, the member values, so renaming or renumbering one side alone breaks the match.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [System.Serializable]
    public sealed class AmvVideoEncoder : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        /// <summary>
        /// Every member is a distinct power of two, so values combine with bitwise OR; for example
        /// skip_rd | qp_rd is 1 + 4 = 5, and none (0) means no bit is set. The member names are the
        /// same as the flag names in the mpv_flags definition below, which the mpv_flags property
        /// converts to and from through FlagsConverter.
        /// </summary>
        [System.Flags]
        public enum mpv_flagsEnum
        {
            [System.ComponentModel.Description("No flag is set")]
            none = 0,

            [System.ComponentModel.Description("RD optimal MB level residual skipping")]
            skip_rd = 1,

            [System.ComponentModel.Description("Strictly enforce gop size")]
            strict_gop = 2,

            [System.ComponentModel.Description("Use rate distortion optimization for qp selection")]
            qp_rd = 4,

            [System.ComponentModel.Description("Use rate distortion optimization for CBP")]
            cbp_rd = 8,

            [System.ComponentModel.Description("Normalize adaptive quantization")]
            naq = 16,

            [System.ComponentModel.Description("Always try a mb with mv=<0,0>")]
            mv0 = 32
        }

        /// <summary>
        /// The numeric values must equal the integers in the skip_cmp EnumValueCollection below,
        /// because the skip_cmp property casts straight between this enum and the stored int. The
        /// numbering is not contiguous: 11 and 12 have no member, dctmax (13) is declared after
        /// dct264 (14), and chroma sits at 256, so the enum cannot be treated as a dense 0-based
        /// index.
        /// </summary>
        public enum skip_cmpEnum
        {
            [System.ComponentModel.Description("Sum of absolute differences, fast")]
            sad = 0,

            [System.ComponentModel.Description("Sum of squared errors")]
            sse = 1,

            [System.ComponentModel.Description("Sum of absolute Hadamard transformed differences")]
            satd = 2,

            [System.ComponentModel.Description("Sum of absolute DCT transformed differences")]
            dct = 3,

            [System.ComponentModel.Description("Sum of squared quantization errors, low quality")]
            psnr = 4,

            [System.ComponentModel.Description("Number of bits needed for the block")]
            bit = 5,

            [System.ComponentModel.Description("Rate distortion optimal, slow")]
            rd = 6,

            [System.ComponentModel.Description("Zero")]
            zero = 7,

            [System.ComponentModel.Description("Sum of absolute vertical differences")]
            vsad = 8,

            [System.ComponentModel.Description("Sum of squared vertical differences")]
            vsse = 9,

            [System.ComponentModel.Description("Noise preserving sum of squared differences")]
            nsse = 10,

            [System.ComponentModel.Description("The dct264 value")]
            dct264 = 14,

            [System.ComponentModel.Description("The dctmax value")]
            dctmax = 13,

            [System.ComponentModel.Description("The chroma value")]
            chroma = 256,

            [System.ComponentModel.Description("Sum of absolute differences, median predicted")]
            msad = 15
        }

        public enum huffmanEnum
        {
            [System.ComponentModel.Description("The default value")]
            @default = 0,

            [System.ComponentModel.Description("The optimal value")]
            optimal = 1
        }

        /// <summary>
        /// The same VideoParam | Encoding combination is written out inline on every option
        /// definition and every flag or enum value in OptionDefinitions.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding;

        /// <summary>
        /// Passed to the base constructor as the encoder's key.
        /// </summary>
        private const string ConstKey = "amv";

        private const string ConstDescription = "AMV Video";

        /// <summary>
        /// Casting 0 to the flags type yields a value with no capability bits set.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));

        /// <summary>
        /// As with the general caps, zero means no threading capability bits are set.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));

        /// <summary>
        /// An empty array rather than null, so a consumer that walks the device list simply finds
        /// no entries.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[] {
                };

        /// <summary>
        /// yuv420p in little-endian order is the only pixel format passed to the base constructor.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[] {
                    new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.LittleEndian)
                };

        /// <summary>
        /// Built once by the static property initializer and shared by every instance, since each
        /// constructor call passes this same collection to the base. Entries are added in the order
        /// written; each holds a name, a description, a default, the option flags and, for numbers
        /// and enums, a minimum and maximum. For example lmin has default 236 and range 0 to
        /// Int32.MaxValue, qsquish is limited to 0..99, and rc_eq has a null default. The defaults
        /// here are repeated in the DefaultValue attributes on the properties below, so a change to
        /// one needs the same change to the other.
        /// </summary>
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection
                {
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, new Emby.Ffmpeg.Model.Options.Collections.FlagValueCollection
                {
                    { "skip_rd", "RD optimal MB level residual skipping", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { "strict_gop", "Strictly enforce gop size", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { "qp_rd", "Use rate distortion optimization for qp selection", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { "cbp_rd", "use rate distortion optimization for CBP", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { "naq", "normalize adaptive quantization", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { "mv0", "always try a mb with mv=<0,0>", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding }
                }),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("quantizer_noise_shaping", "", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, 99),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Single.MinValue, System.Single.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Single.MinValue, System.Single.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("rc_buf_aggressivity", "currently useless", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Single.MinValue, System.Single.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Single.MinValue, System.Single.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("skip_threshold", "Frame skip threshold", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("skip_factor", "Frame skip factor", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("skip_exp", "Frame skip exponent", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("skip_cmp", "Frame skip compare function", 13, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue, null, new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection
                {
                    { 0, "sad", "Sum of absolute differences, fast", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 1, "sse", "Sum of squared errors", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 2, "satd", "Sum of absolute Hadamard transformed differences", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 3, "dct", "Sum of absolute DCT transformed differences", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 4, "psnr", "Sum of squared quantization errors, low quality", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 5, "bit", "Number of bits needed for the block", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 6, "rd", "Rate distortion optimal, slow", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 7, "zero", "Zero", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 8, "vsad", "Sum of absolute vertical differences", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 9, "vsse", "Sum of squared vertical differences", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 10, "nsse", "Noise preserving sum of squared differences", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 14, "dct264", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 13, "dctmax", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 256, "chroma", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 15, "msad", "Sum of absolute differences, median predicted", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding }
                }),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("sc_threshold", "Scene change threshold", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("noise_reduction", "Noise reduction", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("ps", "RTP payload size in bytes", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, System.Int32.MinValue, System.Int32.MaxValue),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("huffman", "Huffman table strategy", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, 1, null, new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection
                {
                    { 0, "default", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding },
                    { 1, "optimal", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding }
                }),
                    new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("force_duplicated_matrix", "Always write luma and chroma matrix for mjpeg, useful for rtp streaming.", false, "False", Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding)
                };

        /// <summary>
        /// Does no per-instance work: all identity and option metadata comes from the static
        /// constants and the shared OptionDefinitions, which the static initializer has already
        /// built before any instance constructor runs.
        /// </summary>
        public AmvVideoEncoder()
            : base(
                    key: ConstKey,
                    description: ConstDescription,
                    generalCaps: ConstGeneralCaps,
                    threadingCaps: ConstThreadingCaps,
                    hwDevices: ConstHwDevices,
                    pixelFormats: ConstPixelFormats,
                    optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// The DefaultValue of null differs from the other attributes because the mpv_flags
        /// definition also has a null default.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("Flags common for all mpegvideo-based encoders.")]
        public mpv_flagsEnum? mpv_flags
        {
            // Reads the text stored under "mpv_flags" and lets FlagsConverter turn it into the
            // enum, so the stored form is a flags string rather than an integer.
            get => Emby.Ffmpeg.Common.FlagsConverter.ParseAsFlags<mpv_flagsEnum>(this.Options.Flags["mpv_flags"]);
            // Writes back through ToFlagsString; for instance assigning skip_rd | mv0 (1 + 32 =
            // 33) stores the converter's text for those two flags under the same key the getter
            // reads.
            set => this.Options.Flags["mpv_flags"] = Emby.Ffmpeg.Common.FlagsConverter.ToFlagsString<mpv_flagsEnum>(value);
        }

        /// <summary>
        /// Backed by the Int map under its own name; the definition allows any Int32, with negative
        /// values covering the DC coefficient as the description states.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        public int? luma_elim_threshold
        {
            get => this.Options.Int["luma_elim_threshold"];
            // The setter passes the value through as given, including null, with no range check of
            // its own.
            set => this.Options.Int["luma_elim_threshold"] = value;
        }

        /// <summary>
        /// Same shape as luma_elim_threshold, with a separate key so the two thresholds are stored
        /// apart.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        public int? chroma_elim_threshold
        {
            get => this.Options.Int["chroma_elim_threshold"];
            set => this.Options.Int["chroma_elim_threshold"] = value;
        }

        /// <summary>
        /// The definition carries an empty description, so this attribute supplies its own text;
        /// the definition's range is 0 to Int32.MaxValue.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("The quantizer_noise_shaping")]
        public int? quantizer_noise_shaping
        {
            get => this.Options.Int["quantizer_noise_shaping"];
            set => this.Options.Int["quantizer_noise_shaping"] = value;
        }

        /// <summary>
        /// The definition's minimum is 0, but the setter itself checks nothing, so a value such as
        /// -1 reaches the store unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Simulate errors in the bitstream to test error concealment.")]
        public int? error_rate
        {
            get => this.Options.Int["error_rate"];
            set => this.Options.Int["error_rate"] = value;
        }

        /// <summary>
        /// Stored in the Float map; the definition bounds it to 0..99 with default 0, matching the
        /// attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        public float? qsquish
        {
            get => this.Options.Float["qsquish"];
            set => this.Options.Float["qsquish"] = value;
        }

        /// <summary>
        /// Paired with rc_qmod_freq, but this one is a float held in the Float map while its
        /// partner is an int in the Int map.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Experimental quantizer modulation")]
        public float? rc_qmod_amp
        {
            get => this.Options.Float["rc_qmod_amp"];
            set => this.Options.Float["rc_qmod_amp"] = value;
        }

        /// <summary>
        /// Int-typed partner of rc_qmod_amp, with the full Int32 range in its definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Experimental quantizer modulation")]
        public int? rc_qmod_freq
        {
            get => this.Options.Int["rc_qmod_freq"];
            set => this.Options.Int["rc_qmod_freq"] = value;
        }

        /// <summary>
        /// Has no DefaultValue attribute because the rc_eq definition's default is null; the
        /// expression text is stored as given.
        /// </summary>
        [System.ComponentModel.Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq
        {
            get => this.Options.String["rc_eq"];
            set => this.Options.String["rc_eq"] = value;
        }

        /// <summary>
        /// Float option whose attribute default of 0 matches the definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Initial complexity for 1-pass encoding")]
        public float? rc_init_cplx
        {
            get => this.Options.Float["rc_init_cplx"];
            set => this.Options.Float["rc_init_cplx"] = value;
        }

        /// <summary>
        /// One of the few options whose default is 1 instead of 0, both here and in the definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Description("Currently useless")]
        public float? rc_buf_aggressivity
        {
            get => this.Options.Float["rc_buf_aggressivity"];
            set => this.Options.Float["rc_buf_aggressivity"] = value;
        }

        /// <summary>
        /// Float option with the full Single range and default 0 in its definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Increase the quantizer for macroblocks close to borders")]
        public float? border_mask
        {
            get => this.Options.Float["border_mask"];
            set => this.Options.Float["border_mask"] = value;
        }

        /// <summary>
        /// Default 236 must stay equal to the lmin definition's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(236)]
        [System.ComponentModel.Description("Minimum Lagrange factor (VBR)")]
        public int? lmin
        {
            get => this.Options.Int["lmin"];
            // Neither setter compares lmin with lmax, so assigning lmin = 4000 while lmax stays
            // 3658 is stored without complaint.
            set => this.Options.Int["lmin"] = value;
        }

        /// <summary>
        /// Default 3658 must stay equal to the lmax definition's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(3658)]
        [System.ComponentModel.Description("Maximum Lagrange factor (VBR)")]
        public int? lmax
        {
            get => this.Options.Int["lmax"];
            set => this.Options.Int["lmax"] = value;
        }

        /// <summary>
        /// First of three frame-skip integers (threshold, factor, exponent), each with the full
        /// Int32 range and default 0 in its definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Frame skip threshold")]
        public int? skip_threshold
        {
            get => this.Options.Int["skip_threshold"];
            set => this.Options.Int["skip_threshold"] = value;
        }

        /// <summary>
        /// Stored under its own key, separate from skip_threshold and skip_exp.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Frame skip factor")]
        public int? skip_factor
        {
            get => this.Options.Int["skip_factor"];
            set => this.Options.Int["skip_factor"] = value;
        }

        /// <summary>
        /// Last of the three frame-skip integers, using the same Int map.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Frame skip exponent")]
        public int? skip_exp
        {
            get => this.Options.Int["skip_exp"];
            set => this.Options.Int["skip_exp"] = value;
        }

        /// <summary>
        /// Default 13 corresponds to skip_cmpEnum.dctmax, the value the skip_cmp definition also
        /// uses.
        /// </summary>
        [System.ComponentModel.DefaultValue(13)]
        [System.ComponentModel.Description("Frame skip compare function")]
        public skip_cmpEnum? skip_cmp
        {
            // The cast does no validation: a stored 12 has no named member yet still becomes a
            // skip_cmpEnum value, and null stays null.
            get => (skip_cmpEnum?)this.Options.Int["skip_cmp"];
            // The reverse cast stores the member's number, so chroma is stored as 256 and sad as
            // 0.
            set => this.Options.Int["skip_cmp"] = (int?)value;
        }

        /// <summary>
        /// Int option with default 0, matching the definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Scene change threshold")]
        public int? sc_threshold
        {
            get => this.Options.Int["sc_threshold"];
            set => this.Options.Int["sc_threshold"] = value;
        }

        /// <summary>
        /// Int option with default 0 and full Int32 range in its definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Noise reduction")]
        public int? noise_reduction
        {
            get => this.Options.Int["noise_reduction"];
            set => this.Options.Int["noise_reduction"] = value;
        }

        /// <summary>
        /// Int option stored under the short key "ps", the name shared with its definition.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("RTP payload size in bytes")]
        public int? ps
        {
            get => this.Options.Int["ps"];
            set => this.Options.Int["ps"] = value;
        }

        /// <summary>
        /// Default 1 corresponds to huffmanEnum.optimal, matching the huffman definition's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Description("Huffman table strategy")]
        public huffmanEnum? huffman
        {
            // Same cast pattern as skip_cmp; only 0 and 1 fall inside the definition's range and
            // have named members.
            get => (huffmanEnum?)this.Options.Int["huffman"];
            set => this.Options.Int["huffman"] = (int?)value;
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Always write luma and chroma matrix for mjpeg, useful for rtp streaming.")]
        public bool? force_duplicated_matrix
        {
            // Stored in the Bool map; its definition gives default false along with the string
            // "False".
            get => this.Options.Bool["force_duplicated_matrix"];
            set => this.Options.Bool["force_duplicated_matrix"] = value;
        }
    }
}
