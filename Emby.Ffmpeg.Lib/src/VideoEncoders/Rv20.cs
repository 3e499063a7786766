/*
 * Describes the rv20 video encoder to the option system and exposes its settings as typed
 * properties. The constructor hands fixed capability data and the static OptionDefinitions table
 * to VideoEncoderBase. Each property reads and writes the inherited Options store, keyed by its
 * own name through nameof. The store is split by kind (Flags, Int, Float, String), and each
 * property uses the same kind as its definition entry: enum options go through Int and the flag
 * set through Flags. The nested enums convert between those stored numbers or flag strings and
 * named members, and their names and values mirror the entries in the definition table.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Declares no instance fields of its own, only constants and static data. Its state is
    /// therefore what the base class keeps, including the Options values the properties below read
    /// and write.
    /// </summary>
    [Serializable]
    public sealed class rv20 : VideoEncoderBase
    {
		/// <summary>
		/// Every option and every flag value in the table carries this same pair, marking it as a
		/// video parameter used when encoding. Because default(AvOptionFlags) is zero, each
		/// "default(AvOptionFlags) | ConstFlags1" in the table evaluates to exactly ConstFlags1.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
		/// <summary>
		/// Passed first to the base constructor as the encoder's key, followed by the readable
		/// description on the next line.
		/// </summary>
		private const string ConstKey = "rv20";
		private const string ConstDescription = "RealVideo 2.0";
		/// <summary>
		/// No general or threading capabilities are advertised: both values passed to the base are
		/// None.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// An empty array rather than null, so a foreach over the hardware devices runs zero times.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
		/// <summary>
		/// Exactly one accepted pixel format, planar YUV 4:2:0, with byte order left unspecified.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = new[] {
new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
      };
/// <summary>
/// Takes no arguments, because everything the base needs is static data defined in this class.
/// OptionDefinitions is a static property, so its initializer has already run before any instance
/// constructor executes.
/// </summary>
public rv20() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
{
}
	/// <summary>
	/// Built once per type. Each entry gives name, description, default and flags; numeric entries
	/// then add a minimum and a maximum, and int.MinValue to int.MaxValue leaves an integer option
	/// effectively unbounded. These names are the keys the properties reach through nameof, so
	/// renaming a property without changing its entry here breaks the link between them.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
  {
new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, ConstFlags1, new FlagValueCollection {
                { "skip_rd", "RD optimal MB level residual skipping", default(AvOptionFlags) | ConstFlags1 },
                { "strict_gop", "Strictly enforce gop size", default(AvOptionFlags) | ConstFlags1 },
                { "qp_rd", "Use rate distortion optimization for qp selection", default(AvOptionFlags) | ConstFlags1 },
                { "cbp_rd", "use rate distortion optimization for CBP", default(AvOptionFlags) | ConstFlags1 },
                { "naq", "normalize adaptive quantization", default(AvOptionFlags) | ConstFlags1 },
                { "mv0", "always try a mb with mv=<0,0>", default(AvOptionFlags) | ConstFlags1 },
            }),
new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("quantizer_noise_shaping", "", 0, ConstFlags1, 0, int.MaxValue),
new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.", 0, ConstFlags1, 0, int.MaxValue),
new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0f, ConstFlags1, 0f, 99f),
new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0f, ConstFlags1, float.MinValue, float.MaxValue),
new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1),
new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0f, ConstFlags1, float.MinValue, float.MaxValue),
new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1f, ConstFlags1, float.MinValue, float.MaxValue),
new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0f, ConstFlags1, float.MinValue, float.MaxValue),
new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, ConstFlags1, 0, int.MaxValue),
new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, ConstFlags1, 0, int.MaxValue),
new OptionDefInt("skip_threshold", "Frame skip threshold", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("skip_factor", "Frame skip factor", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("skip_exp", "Frame skip exponent", 0, ConstFlags1, int.MinValue, int.MaxValue),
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
                { 14, "dct264", null, ConstFlags1 },
                { 13, "dctmax", null, ConstFlags1 },
                { 256, "chroma", null, ConstFlags1 },
                { 15, "msad", "Sum of absolute differences, median predicted", ConstFlags1 },
            }),
new OptionDefInt("sc_threshold", "Scene change threshold", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("noise_reduction", "Noise reduction", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("ps", "RTP payload size in bytes", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 2, null,
              new EnumValueCollection
  {
                { 0, "zero", null, ConstFlags1 },
                { 1, "epzs", null, ConstFlags1 },
                { 2, "xone", null, ConstFlags1 },
            }),
new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("mepre", "pre motion estimation", 0, ConstFlags1, int.MinValue, int.MaxValue),
new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, ConstFlags1, 0, null),
  };
            
/// <summary>
/// Bit values for mpv_flags. Each named member is a distinct power of two, so members combine with
/// |: skip_rd | naq gives 1 + 16 = 17. The six names match the flag entries in the definition
/// table, which carry no numbers, so the bit values exist only in this enum.
/// </summary>
[Flags]
public enum mpv_flagsEnum
{
    /// <summary>
    /// Zero member standing for an empty combination; it has no counterpart among the definition's
    /// flag entries.
    /// </summary>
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
    /// <summary>
    /// Highest bit, 32. Another flag would take the next power of two, 64, and would need a
    /// matching entry in the definition table.
    /// </summary>
    [Description("Always try a mb with mv=<0,0>")]
    mv0 = 32, 
}
        /// <summary>
        ///     Flags common for all mpegvideo-based encoders.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            // Takes the stored Flags entry and parses it into the enum through FlagsConverter; the
            // getter's return type is nullable.
            get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags[nameof(mpv_flags)]);
            // The Flags store receives the string that FlagsConverter produces from the enum, not
            // the numeric bit value.
            set => Options.Flags[nameof(mpv_flags)] = FlagsConverter.ToFlagsString<mpv_flagsEnum>(value);
        }
        
        /// <summary>
        ///     Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold
        {
            // nameof yields the literal text luma_elim_threshold, the same string as the
            // definition entry's name, so the getter and setter address that option.
            get => Options.Int[nameof(luma_elim_threshold)];
            set => Options.Int[nameof(luma_elim_threshold)] = value;
        }
        /// <summary>
        ///     Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)
        /// </summary>
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold
        {
            get => Options.Int[nameof(chroma_elim_threshold)];
            set => Options.Int[nameof(chroma_elim_threshold)] = value;
        }
        /// <summary>
        ///     The quantizer_noise_shaping
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping
        {
            // The definition sets a minimum of 0, but this setter does not check it; any int
            // reaches the store unchanged.
            get => Options.Int[nameof(quantizer_noise_shaping)];
            set => Options.Int[nameof(quantizer_noise_shaping)] = value;
        }
        /// <summary>
        ///     Simulate errors in the bitstream to test error concealment.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate
        {
            // Bounded below by 0 in the definition and unbounded above. The property itself passes
            // values straight through.
            get => Options.Int[nameof(error_rate)];
            set => Options.Int[nameof(error_rate)] = value;
        }
        /// <summary>
        ///     How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish
        {
            // The definition limits this float to 0 through 99, with a default of 0. It is stored
            // in the Float store as float?, not as double.
            get => Options.Float[nameof(qsquish)];
            set => Options.Float[nameof(qsquish)] = value;
        }
        /// <summary>
        ///     Experimental quantizer modulation
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp
        {
            // Shares its description with rc_qmod_freq, but this amplitude is a float kept in the
            // Float store.
            get => Options.Float[nameof(rc_qmod_amp)];
            set => Options.Float[nameof(rc_qmod_amp)] = value;
        }
        /// <summary>
        ///     Experimental quantizer modulation
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq
        {
            // Integer partner of rc_qmod_amp, so it lives in the Int store rather than the Float
            // store.
            get => Options.Int[nameof(rc_qmod_freq)];
            set => Options.Int[nameof(rc_qmod_freq)] = value;
        }
        /// <summary>
        ///     Set rate control equation. When computing the expression, besides the standard functions defined in the section
        ///     'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following
        ///     constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex
        ///     avgPPTex avgBPTex avgTex.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq
        {
            // The only string option here. Its definition has a null default and no range, it is
            // the one property without a DefaultValue attribute, and the expression text is stored
            // without being parsed.
            get => Options.String[nameof(rc_eq)];
            set => Options.String[nameof(rc_eq)] = value;
        }
        /// <summary>
        ///     Initial complexity for 1-pass encoding
        /// </summary>
        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx
        {
            // Float with a 0 default and a full float range in the definition.
            get => Options.Float[nameof(rc_init_cplx)];
            set => Options.Float[nameof(rc_init_cplx)] = value;
        }
        /// <summary>
        ///     Currently useless
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity
        {
            // The only float option whose default is 1 rather than 0, which the attribute above
            // reflects.
            get => Options.Float[nameof(rc_buf_aggressivity)];
            set => Options.Float[nameof(rc_buf_aggressivity)] = value;
        }
        /// <summary>
        ///     Increase the quantizer for macroblocks close to borders
        /// </summary>
        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask
        {
            // Float rather than int, even though the description speaks of macroblocks. The
            // definition gives a full float range.
            get => Options.Float[nameof(border_mask)];
            set => Options.Float[nameof(border_mask)] = value;
        }
        /// <summary>
        ///     Minimum Lagrange factor (VBR)
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin
        {
            // Default 236 with a floor of 0 in the definition. It is stored independently of lmax
            // in the same Int store.
            get => Options.Int[nameof(lmin)];
            set => Options.Int[nameof(lmin)] = value;
        }
        /// <summary>
        ///     Maximum Lagrange factor (VBR)
        /// </summary>
        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax
        {
            // Default 3658 with a floor of 0, matching the definition entry.
            get => Options.Int[nameof(lmax)];
            set => Options.Int[nameof(lmax)] = value;
        }
        /// <summary>
        ///     Frame skip threshold
        /// </summary>
        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold
        {
            // First of the three frame-skip integers (threshold, factor, exponent). All default to
            // 0 and all are unbounded in the definition.
            get => Options.Int[nameof(skip_threshold)];
            set => Options.Int[nameof(skip_threshold)] = value;
        }
        /// <summary>
        ///     Frame skip factor
        /// </summary>
        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor
        {
            // Same Int store and same unbounded range as skip_threshold.
            get => Options.Int[nameof(skip_factor)];
            set => Options.Int[nameof(skip_factor)] = value;
        }
        /// <summary>
        ///     Frame skip exponent
        /// </summary>
        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp
        {
            // Last of the frame-skip trio. skip_cmp, further down, chooses the compare function
            // these settings use.
            get => Options.Int[nameof(skip_exp)];
            set => Options.Int[nameof(skip_exp)] = value;
        }
        
/// <summary>
/// Plain codes, not flags, mirroring the EnumValueCollection for skip_cmp. The numbers are not
/// contiguous: 11 and 12 are unused, 13 to 15 follow, then chroma at 256. The definition lists 14
/// before 13, which does not matter because every value is explicit.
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
    /// <summary>
    /// dct264, dctmax and chroma have null descriptions in the option table, so only placeholder
    /// text appears in these attributes.
    /// </summary>
    [Description("The dct264 value")]
    dct264 = 14, 
    [Description("The dctmax value")]
    dctmax = 13, 
    [Description("The chroma value")]
    chroma = 256, 
    [Description("Sum of absolute differences, median predicted")]
    msad = 15, 
}
        /// <summary>
        ///     Frame skip compare function
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp
        {
            // A nullable cast from the stored int: null stays null. C# does not validate enum
            // casts, so a stored 11 comes back as an unnamed skip_cmpEnum value rather than
            // throwing. The default 13 corresponds to the dctmax member.
            get => (skip_cmpEnum?) Options.Int[nameof(skip_cmp)];
            // Writes the enum's underlying number, so chroma stores 256; a null value becomes a
            // null int?.
            set => Options.Int[nameof(skip_cmp)] = (int?) value;
        }
        
/// <summary>
/// Three codes covering exactly the definition's range of 0 to 2. The default, 1, is epzs.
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
        ///     Scene change threshold
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold
        {
            // Unbounded integer with a 0 default, stored in the Int store like the other scalar
            // options.
            get => Options.Int[nameof(sc_threshold)];
            set => Options.Int[nameof(sc_threshold)] = value;
        }
        /// <summary>
        ///     Noise reduction
        /// </summary>
        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction
        {
            // Same unbounded range and 0 default as sc_threshold.
            get => Options.Int[nameof(noise_reduction)];
            set => Options.Int[nameof(noise_reduction)] = value;
        }
        /// <summary>
        ///     RTP payload size in bytes
        /// </summary>
        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps
        {
            // An integer count of bytes. The definition allows any int, including negative values.
            get => Options.Int[nameof(ps)];
            set => Options.Int[nameof(ps)] = value;
        }
        /// <summary>
        ///     Motion estimation algorithm
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            // Same cast scheme as skip_cmp. The definition caps this option at 0 to 2 and the enum
            // spans exactly that range, but the cast itself still accepts any stored int.
            get => (motion_estEnum?) Options.Int[nameof(motion_est)];
            set => Options.Int[nameof(motion_est)] = (int?) value;
        }
        /// <summary>
        ///     Motion estimation bitrate penalty compensation (1.0 = 256)
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc
        {
            // Default 256. The description sets the scale so that 256 means 1.0; on that scale 384
            // means 1.5 and 128 means 0.5.
            get => Options.Int[nameof(mepc)];
            set => Options.Int[nameof(mepc)] = value;
        }
        /// <summary>
        ///     Pre motion estimation
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre
        {
            // Integer with a 0 default and no bounds in the definition.
            get => Options.Int[nameof(mepre)];
            set => Options.Int[nameof(mepre)] = value;
        }
        /// <summary>
        ///     Penalty for intra blocks in block decision
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty
        {
            // Has a floor of 0 and is the only integer option whose maximum is passed as null in
            // the definition table.
            get => Options.Int[nameof(intra_penalty)];
            set => Options.Int[nameof(intra_penalty)] = value;
        }
    }
}
