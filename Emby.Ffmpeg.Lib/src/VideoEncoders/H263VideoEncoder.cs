using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Common;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// The h263 video encoder class
    /// </summary>
    [Serializable]
    public sealed class H263VideoEncoder : VideoEncoderBase
    {
        /// <summary>
        /// The motion_est enum
        /// </summary>
        /// <remarks>Any and all enum values can be appended to the minor version of the library without constituting a breaking change.</remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "As defended by the original source library.")]
        public enum motion_estEnum
        {
            /// <summary>
            /// The zero value
            /// </summary>
    [Description("The zero value")]
            zero,
            /// <summary>
            /// The epzs value
            /// </summary>
    [Description("The epzs value")]
            epzs,
            /// <summary>
            /// The xone value
            /// </summary>
    [Description("The xone value")]
            xone,
        }

        /// <summary>
        /// The mpv_flags enum
        /// </summary>
        /// <remarks>Any and all enum values can be appended to the minor version of the library without constituting a breaking change.</remarks>
        [Flags]
        public enum mpv_flagsEnum
        {
            /// <summary>
            /// No flag is set.
            /// </summary>
    [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// RD optimal MB level residual skipping
            /// </summary>
    [Description("RD optimal MB level residual skipping")]
            skip_rd = 0x1,
            /// <summary>
            /// Strictly enforce gop size
            /// </summary>
    [Description("Strictly enforce gop size")]
            strict_gop = 0x2,
            /// <summary>
            /// Use rate distortion optimization for qp selection
            /// </summary>
    [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 0x4,
            /// <summary>
            /// use rate distortion optimization for CBP
            /// </summary>
    [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 0x8,
            /// <summary>
            /// normalize adaptive quantization
            /// </summary>
    [Description("Normalize adaptive quantization")]
            naq = 0x10,
            /// <summary>
            /// always try a mb with mv=&lt;0,0&gt;
            /// </summary>
    [Description("Always try a mb with mv=<0,0>")]
            mv0 = 0x20,
        }

        /// <summary>
        /// The skip_cmp enum
        /// </summary>
        /// <remarks>Any and all enum values can be appended to the minor version of the library without constituting a breaking change.</remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "As defended by the original source library.")]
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
            /// The dct264 value
            /// </summary>
    [Description("The dct264 value")]
            dct264 = 14,
            /// <summary>
            /// The dctmax value
            /// </summary>
    [Description("The dctmax value")]
            dctmax = 13,
            /// <summary>
            /// The chroma value
            /// </summary>
    [Description("The chroma value")]
            chroma = 0x100,
            /// <summary>
            /// Sum of absolute differences, median predicted
            /// </summary>
    [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }

        /// <summary>
        /// OptionDefinitions for encoder <c>h263</c>.
        /// </summary>
        /// <remarks>Any and all Def values can be appended to the minor version of the library without constituting a breaking change.</remarks>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("obmc", "use overlapped block motion compensation.", false, "False", ConstFlags1),
            new OptionDefInt("mb_info", "emit macroblock info for RFC 2190 packetization, the parameter value is the maximum payload size", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, ConstFlags1, new FlagValueCollection
            {
                { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                { "naq", "normalize adaptive quantization", ConstFlags1 },
                { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 }
            }),
            new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("quantizer_noise_shaping", "", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0.0f, ConstFlags1, 0.0f, 99.0f),
            new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0.0f, ConstFlags1, Single.MinValue, Single.MaxValue),
            new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1),
            new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0.0f, ConstFlags1, Single.MinValue, Single.MaxValue),
            new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1.0f, ConstFlags1, Single.MinValue, Single.MaxValue),
            new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0.0f, ConstFlags1, Single.MinValue, Single.MaxValue),
            new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefInt("skip_threshold", "Frame skip threshold", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("skip_factor", "Frame skip factor", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("skip_exp", "Frame skip exponent", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefEnum("skip_cmp", "Frame skip compare function", 13, ConstFlags1, Int32.MinValue, Int32.MaxValue, null, new EnumValueCollection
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
                { 15, "msad", "Sum of absolute differences, median predicted", ConstFlags1 }
            }),
            new OptionDefInt("sc_threshold", "Scene change threshold", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("noise_reduction", "Noise reduction", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("ps", "RTP payload size in bytes", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { 0, "zero", null, ConstFlags1 },
                { 1, "epzs", null, ConstFlags1 },
                { 2, "xone", null, ConstFlags1 }
            }),
            new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("mepre", "pre motion estimation", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, ConstFlags1, 0, null),
        };

        /// <summary>
        /// The flags shared by the encoder's options.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// The encoder's key.
        /// </summary>
        private const String ConstKey = "h263";
        /// <summary>
        /// The encoder's description.
        /// </summary>
        private const String ConstDescription = "H.263 / H.263-1996";
        /// <summary>
        /// The encoder's general capabilities.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        /// <summary>
        /// The encoder's threading capabilities.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// The encoder's supported hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {
        };
        /// <summary>
        /// The encoder's supported pixel formats.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian),
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="H263VideoEncoder" /> class.
        /// </summary>
        /// <remarks>Do not declare a static constructor, as this will prevent the compiler from marking
        /// the type as before-field-init and will prevent dynamic assembly from working.</remarks>
        public H263VideoEncoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Bool" /> <c>obmc</c>.
  /// </summary>
  /// <value>
  /// The <c>obmc</c> value.
  /// </value>
  [DefaultValue(false)]
  [Description("Use overlapped block motion compensation.")]
  public Boolean? obmc
  {
      // The nullable Boolean lets the option stay unset. The definition's default is false, given
      // there both as a bool and as the string "False".
      get => this.Options.Bool["obmc"];
      set => this.Options.Bool["obmc"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>mb_info</c>.
  /// </summary>
  /// <value>
  /// The <c>mb_info</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Emit macroblock info for RFC 2190 packetization, the parameter value is the maximum payload size")]
  public Int32? mb_info
  {
      // The value is a maximum payload size for RFC 2190 packetization. The default is 0 and the
      // definition allows 0..Int32.MaxValue.
      get => this.Options.Int["mb_info"];
      set => this.Options.Int["mb_info"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Flags" /> <c>mpv_flags</c>.
  /// </summary>
  /// <value>
  /// The <c>mpv_flags</c> value.
  /// </value>
  [DefaultValue(null)]
  [Description("Flags common for all mpegvideo-based encoders.")]
  public mpv_flagsEnum? mpv_flags
  {
      // The option holds a flags string rather than a number, and the getter turns it into
      // mpv_flagsEnum. The member names match the flag names in the mpv_flags FlagValueCollection.
      // Their bit values 0x1 through 0x20 combine, so qp_rd | naq is 0x14. The definition's
      // default is null, not none.
      get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(this.Options.Flags["mpv_flags"]);
      // The value is written back as a flags string. Null and mpv_flagsEnum.none are different
      // nullable values here, and which string each becomes is up to FlagsConverter.
      set => this.Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString<mpv_flagsEnum>(value);
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>luma_elim_threshold</c>.
  /// </summary>
  /// <value>
  /// The <c>luma_elim_threshold</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
  public Int32? luma_elim_threshold
  {
      // The full Int32 range is accepted. Negative thresholds also bring the dc coefficient into
      // consideration, which positive ones do not.
      get => this.Options.Int["luma_elim_threshold"];
      set => this.Options.Int["luma_elim_threshold"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>chroma_elim_threshold</c>.
  /// </summary>
  /// <value>
  /// The <c>chroma_elim_threshold</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
  public Int32? chroma_elim_threshold
  {
      // Same rule as luma_elim_threshold, applied to chrominance: negative values also consider
      // the dc coefficient.
      get => this.Options.Int["chroma_elim_threshold"];
      set => this.Options.Int["chroma_elim_threshold"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>quantizer_noise_shaping</c>.
  /// </summary>
  /// <value>
  /// The <c>quantizer_noise_shaping</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("The quantizer_noise_shaping")]
  public Int32? quantizer_noise_shaping
  {
      // The definition gives this option an empty description, so the Description attribute only
      // names it. The range is 0..Int32.MaxValue.
      get => this.Options.Int["quantizer_noise_shaping"];
      set => this.Options.Int["quantizer_noise_shaping"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>error_rate</c>.
  /// </summary>
  /// <value>
  /// The <c>error_rate</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Simulate errors in the bitstream to test error concealment.")]
  public Int32? error_rate
  {
      // The definition allows 0..Int32.MaxValue, so negative rates fall outside it. The default is
      // 0.
      get => this.Options.Int["error_rate"];
      set => this.Options.Int["error_rate"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Float" /> <c>qsquish</c>.
  /// </summary>
  /// <value>
  /// The <c>qsquish</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
  public float? qsquish
  {
      // The definition bounds qsquish to 0.0..99.0 with a default of 0.0. According to its
      // description, 0 clips the quantizer to qmin..qmax and 1 switches to a differentiable
      // function.
      get => this.Options.Float["qsquish"];
      set => this.Options.Float["qsquish"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Float" /> <c>rc_qmod_amp</c>.
  /// </summary>
  /// <value>
  /// The <c>rc_qmod_amp</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Experimental quantizer modulation")]
  public float? rc_qmod_amp
  {
      // rc_qmod_amp is a float and rc_qmod_freq an Int32, though both carry the same description.
      // Each accepts its type's full range with a default of 0.
      get => this.Options.Float["rc_qmod_amp"];
      set => this.Options.Float["rc_qmod_amp"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>rc_qmod_freq</c>.
  /// </summary>
  /// <value>
  /// The <c>rc_qmod_freq</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Experimental quantizer modulation")]
  public Int32? rc_qmod_freq
  {
      get => this.Options.Int["rc_qmod_freq"];
      set => this.Options.Int["rc_qmod_freq"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.String" /> <c>rc_eq</c>.
  /// </summary>
  /// <value>
  /// The <c>rc_eq</c> value.
  /// </value>
  [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
  public String rc_eq
  {
      // Unlike the other properties this one has no DefaultValue attribute. The definition's
      // default is null, and String is a reference type, so it needs no "?" to hold null.
      get => this.Options.String["rc_eq"];
      set => this.Options.String["rc_eq"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Float" /> <c>rc_init_cplx</c>.
  /// </summary>
  /// <value>
  /// The <c>rc_init_cplx</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Initial complexity for 1-pass encoding")]
  public float? rc_init_cplx
  {
      get => this.Options.Float["rc_init_cplx"];
      set => this.Options.Float["rc_init_cplx"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Float" /> <c>rc_buf_aggressivity</c>.
  /// </summary>
  /// <value>
  /// The <c>rc_buf_aggressivity</c> value.
  /// </value>
  [DefaultValue(1)]
  [Description("Currently useless")]
  public float? rc_buf_aggressivity
  {
      // The default here is 1.0, not 0 like the neighbouring float options, which matches the
      // definition.
      get => this.Options.Float["rc_buf_aggressivity"];
      set => this.Options.Float["rc_buf_aggressivity"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Float" /> <c>border_mask</c>.
  /// </summary>
  /// <value>
  /// The <c>border_mask</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Increase the quantizer for macroblocks close to borders")]
  public float? border_mask
  {
      get => this.Options.Float["border_mask"];
      set => this.Options.Float["border_mask"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>lmin</c>.
  /// </summary>
  /// <value>
  /// The <c>lmin</c> value.
  /// </value>
  [DefaultValue(236)]
  [Description("Minimum Lagrange factor (VBR)")]
  public Int32? lmin
  {
      // The definition limits lmin to 0..Int32.MaxValue with a default of 236. It is stored
      // separately from lmax, whose default of 3658 keeps the default pair in ascending order.
      get => this.Options.Int["lmin"];
      set => this.Options.Int["lmin"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>lmax</c>.
  /// </summary>
  /// <value>
  /// The <c>lmax</c> value.
  /// </value>
  [DefaultValue(3658)]
  [Description("Maximum Lagrange factor (VBR)")]
  public Int32? lmax
  {
      // lmax also ranges over 0..Int32.MaxValue. The two bounds are written by separate setters,
      // so keeping lmax at or above lmin is left to the caller.
      get => this.Options.Int["lmax"];
      set => this.Options.Int["lmax"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>skip_threshold</c>.
  /// </summary>
  /// <value>
  /// The <c>skip_threshold</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Frame skip threshold")]
  public Int32? skip_threshold
  {
      // skip_threshold, skip_factor and skip_exp each default to 0 and accept the whole Int32
      // range. They are set independently of one another and of skip_cmp.
      get => this.Options.Int["skip_threshold"];
      set => this.Options.Int["skip_threshold"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>skip_factor</c>.
  /// </summary>
  /// <value>
  /// The <c>skip_factor</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Frame skip factor")]
  public Int32? skip_factor
  {
      get => this.Options.Int["skip_factor"];
      set => this.Options.Int["skip_factor"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>skip_exp</c>.
  /// </summary>
  /// <value>
  /// The <c>skip_exp</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Frame skip exponent")]
  public Int32? skip_exp
  {
      get => this.Options.Int["skip_exp"];
      set => this.Options.Int["skip_exp"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>skip_cmp</c>.
  /// </summary>
  /// <value>
  /// The <c>skip_cmp</c> value.
  /// </value>
  [DefaultValue(13)]
  [Description("Frame skip compare function")]
  public skip_cmpEnum? skip_cmp
  {
      // The cast does no range check, so any stored integer comes back as a skip_cmpEnum even when
      // no member is named for it. 11 and 12 have no member, and 259 (chroma 256 plus dct 3) reads
      // back as an unnamed value. A null option stays null in both directions. The default of 13
      // is dctmax, which is not the last declared member.
      get => (skip_cmpEnum?)this.Options.Int["skip_cmp"];
      // skip_cmpEnum spells out its numbers because they are neither contiguous nor in order: 14
      // comes before 13 and chroma is 0x100. Each must stay equal to its number in the skip_cmp
      // EnumValueCollection.
      set => this.Options.Int["skip_cmp"] = (int?)value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>sc_threshold</c>.
  /// </summary>
  /// <value>
  /// The <c>sc_threshold</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Scene change threshold")]
  public Int32? sc_threshold
  {
      get => this.Options.Int["sc_threshold"];
      set => this.Options.Int["sc_threshold"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>noise_reduction</c>.
  /// </summary>
  /// <value>
  /// The <c>noise_reduction</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Noise reduction")]
  public Int32? noise_reduction
  {
      get => this.Options.Int["noise_reduction"];
      set => this.Options.Int["noise_reduction"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>ps</c>.
  /// </summary>
  /// <value>
  /// The <c>ps</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("RTP payload size in bytes")]
  public Int32? ps
  {
      // Unlike mb_info, the ps definition accepts the whole Int32 range, negative values included.
      get => this.Options.Int["ps"];
      set => this.Options.Int["ps"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>motion_est</c>.
  /// </summary>
  /// <value>
  /// The <c>motion_est</c> value.
  /// </value>
  [DefaultValue(1)]
  [Description("Motion estimation algorithm")]
  public motion_estEnum? motion_est
  {
      // motion_estEnum has no explicit numbers, so zero, epzs and xone take 0, 1 and 2 from
      // declaration order, which matches the 0..2 range and the EnumValueCollection. Reordering or
      // inserting a member would shift every value read or written here. The default of 1 reads
      // back as epzs.
      get => (motion_estEnum?)this.Options.Int["motion_est"];
      // The language lets any integer be cast to the enum, and this setter does not itself hold
      // the value to the 0..2 range declared on the option definition.
      set => this.Options.Int["motion_est"] = (int?)value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>mepc</c>.
  /// </summary>
  /// <value>
  /// The <c>mepc</c> value.
  /// </value>
  [DefaultValue(256)]
  [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
  public Int32? mepc
  {
      // The value is fixed point with 256 standing for 1.0. The default 256 is therefore a factor
      // of 1.0, 128 is 0.5 and 512 is 2.0.
      get => this.Options.Int["mepc"];
      set => this.Options.Int["mepc"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>mepre</c>.
  /// </summary>
  /// <value>
  /// The <c>mepre</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Pre motion estimation")]
  public Int32? mepre
  {
      get => this.Options.Int["mepre"];
      set => this.Options.Int["mepre"] = value;
  }

  /// <summary>
  /// Gets or sets the value for <see cref="AvOptionType.Int" /> <c>intra_penalty</c>.
  /// </summary>
  /// <value>
  /// The <c>intra_penalty</c> value.
  /// </value>
  [DefaultValue(0)]
  [Description("Penalty for intra blocks in block decision")]
  public Int32? intra_penalty
  {
      // The definition sets a lower bound of 0 and passes null for the upper bound, where the
      // other non-negative integers use Int32.MaxValue.
      get => this.Options.Int["intra_penalty"];
      set => this.Options.Int["intra_penalty"] = value;
  }

    }
}
