namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Ffmpeg.Model.Options.Indexers;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Describes the "mpeg4" encoder: its capabilities, its single pixel format and its options.
    /// Option data is built once, statically; each instance reads and writes its values through the
    /// base Options store, and a null in any nullable property is passed to the store as it is.
    /// </summary>
    [Serializable]
	public sealed class mpeg4 : VideoEncoderBase
	{
		#region Static Constructor

		/// <summary>
		/// Runs once, before the first instance is created, so the static arrays and
		/// OptionDefinitions are already set when the instance constructor passes them to the base.
		/// </summary>
		static mpeg4()
		{
			// By default, there are no HW devices.
			ConstHwDevices = new HardwareDevice[0];

			// The YUV420P pixel format is supported.
			ConstPixelFormats = new[] { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

			// ================================================================
			// Options
			// ================================================================

			var defs = new OptionDefCollection
			{
				new OptionDefBool("data_partitioning", "Use data partitioning.", false, "False", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
				new OptionDefBool("alternate_scan", "Enable alternate scantable.", false, "False", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
				new OptionDefInt("mpeg_quant", "Use MPEG quantizers instead of H.263", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 1),
				new OptionDefInt("b_strategy", "Strategy to choose between I/P/B-frames", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 2),
				new OptionDefInt("b_sensitivity", "Adjust sensitivity of b_frame_strategy 1", 40, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, int.MaxValue),
				new OptionDefInt("brd_scale", "Downscale frames for dynamic B-frame decision", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 3),
				new OptionDefFlags(
					"mpv_flags",
					"Flags common for all mpegvideo-based encoders.",
					null,
					AvOptionFlags.Encoding | AvOptionFlags.VideoParam,
					new FlagValueCollection
					{
						{ "skip_rd", "RD optimal MB level residual skipping", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ "strict_gop", "Strictly enforce gop size", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ "qp_rd", "Use rate distortion optimization for qp selection", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ "cbp_rd", "use rate distortion optimization for CBP", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ "naq", "normalize adaptive quantization", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ "mv0", "always try a mb with mv=<0,0>", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					}),
				new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefInt("quantizer_noise_shaping", string.Empty, 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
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
				new OptionDefEnum(
					"skip_cmp",
					"Frame skip compare function",
					13,
					AvOptionFlags.Encoding | AvOptionFlags.VideoParam,
					int.MinValue,
					int.MaxValue,
					null,
					new EnumValueCollection
					{
						{ 0, "sad", "Sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 1, "sse", "Sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 2, "satd", "Sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 3, "dct", "Sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 4, "psnr", "Sum of squared quantization errors, low quality", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 5, "bit", "Number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 6, "rd", "Rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 7, "zero", "Zero", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 8, "vsad", "Sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 9, "vsse", "Sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 10, "nsse", "Noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 14, "dct264", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 15, "msad", "Sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					}),
				new OptionDefInt("sc_threshold", "Scene change threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefInt("noise_reduction", "Noise reduction", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefInt("ps", "RTP payload size in bytes", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefEnum(
					"motion_est",
					"motion estimation algorithm",
					1,
					AvOptionFlags.Encoding | AvOptionFlags.VideoParam,
					0,
					2,
					null,
					new EnumValueCollection
					{
						{ 0, "zero", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 1, "epzs", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
						{ 2, "xone", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					}),
				new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefInt("mepre", "pre motion estimation", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
				new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0),
			};

			// Assigned only after the whole collection is built. Every instance then hands this
			// one collection to the base constructor, so a change to it affects every mpeg4
			// encoder.
			OptionDefinitions = defs;
		}

		#endregion

		#region Private Constants

		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

		private const string ConstKey = "mpeg4";
		private const string ConstDescription = "MPEG-4 part 2";

		private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

		/// <summary>
		/// Assigned in the static constructor rather than inline, so they are filled in the same
		/// place as the option definitions.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices;
		private static readonly PixelFormat[] ConstPixelFormats;

		#endregion

		#region Constructor

		/// <summary>
		/// Passes the same static arrays and definition collection to every instance. Nothing here
		/// copies them, so an edit to one of these arrays is seen by every encoder of this type.
		/// </summary>
		public mpeg4()
			: base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
		{
		}

		#endregion

		/// <summary>
		/// A get-only static property, so only the static constructor can assign it. Every option
		/// key used by the properties below is a name declared in this collection.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; }

		#region Properties: Options

		#region data_partitioning

		/// <summary>
		/// Gets or sets the value of the option 'data_partitioning'.
		/// <para>
		/// Use data partitioning.
		/// <para>
		/// <b>Possible values:</b>
		/// <list type="bullet">
		/// <item>
		/// <term>1</term>
		/// <description>Use data partitioning.</description>
		/// </item>
		/// <item>
		/// <term>0</term>
		/// <description>Use data partitioning.</description>
		/// </item>
		/// </list>
		/// </para>
		/// <para><b>Default value:</b> false</para>
		/// </para>
		/// </summary>
		[Description("Use data partitioning.")]
		[DefaultValue(false)]
		public bool? data_partitioning
		{
			// Each property reads and writes the option store under its own key string. That
			// string must match the name in OptionDefinitions exactly, or the property would use a
			// different entry.
			get => this.Options.Bool["data_partitioning"];
			set => this.Options.Bool["data_partitioning"] = value;
		}

		#endregion

		#region alternate_scan

		/// <summary>
		/// Gets or sets the value of the option 'alternate_scan'.
		/// <para>
		/// Enable alternate scantable.
		/// <para>
		/// <b>Possible values:</b>
		/// <list type="bullet">
		/// <item>
		/// <term>1</term>
		/// <description>Enable alternate scantable.</description>
		/// </item>
		/// <item>
		/// <term>0</term>
		/// <description>Enable alternate scantable.</description>
		/// </item>
		/// </list>
		/// </para>
		/// <para><b>Default value:</b> false</para>
		/// </para>
		/// </summary>
		[Description("Enable alternate scantable.")]
		[DefaultValue(false)]
		public bool? alternate_scan
		{
			get => this.Options.Bool["alternate_scan"];
			set => this.Options.Bool["alternate_scan"] = value;
		}

		#endregion

		#region mpeg_quant

		/// <summary>
		/// Gets or sets the value of the option 'mpeg_quant'.
		/// <para>
		/// Use MPEG quantizers instead of H.263
		/// <para><b>Range:</b> 0 to 1</para>
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Use MPEG quantizers instead of H.263")]
		[DefaultValue(0)]
		public int? mpeg_quant
		{
			// The declared range is 0 to 1, so this int works as an on/off switch.
			get => this.Options.Int["mpeg_quant"];
			set => this.Options.Int["mpeg_quant"] = value;
		}

		#endregion

		#region b_strategy

		/// <summary>
		/// Gets or sets the value of the option 'b_strategy'.
		/// <para>
		/// Strategy to choose between I/P/B-frames
		/// <para><b>Range:</b> 0 to 2</para>
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Strategy to choose between I/P/B-frames")]
		[DefaultValue(0)]
		public int? b_strategy
		{
			// The declared range is 0 to 2, one value for each strategy.
			get => this.Options.Int["b_strategy"];
			set => this.Options.Int["b_strategy"] = value;
		}

		#endregion

		#region b_sensitivity

		/// <summary>
		/// Gets or sets the value of the option 'b_sensitivity'.
		/// <para>
		/// Adjust sensitivity of b_frame_strategy 1
		/// <para><b>Range:</b> 1 to 2147483647</para>
		/// <para><b>Default value:</b> 40</para>
		/// </para>
		/// </summary>
		[Description("Adjust sensitivity of b_frame_strategy 1")]
		[DefaultValue(40)]
		public int? b_sensitivity
		{
			// The declared minimum is 1, not 0. The description ties this value to b_strategy 1.
			get => this.Options.Int["b_sensitivity"];
			set => this.Options.Int["b_sensitivity"] = value;
		}

		#endregion

		#region brd_scale

		/// <summary>
		/// Gets or sets the value of the option 'brd_scale'.
		/// <para>
		/// Downscale frames for dynamic B-frame decision
		/// <para><b>Range:</b> 0 to 3</para>
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Downscale frames for dynamic B-frame decision")]
		[DefaultValue(0)]
		public int? brd_scale
		{
			// The declared range is 0 to 3.
			get => this.Options.Int["brd_scale"];
			set => this.Options.Int["brd_scale"] = value;
		}

		#endregion

		#region mpv_flags

		/// <summary>
		/// Flags common for all mpegvideo-based encoders.
		/// </summary>
		[Flags]
		public enum mpv_flagsEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,

			/// <summary>
			/// RD optimal MB level residual skipping
			/// </summary>
			[Description("RD optimal MB level residual skipping")]
			skip_rd = 0x0001,

			/// <summary>
			/// Strictly enforce gop size
			/// </summary>
			[Description("Strictly enforce gop size")]
			strict_gop = 0x0002,

			/// <summary>
			/// Use rate distortion optimization for qp selection
			/// </summary>
			[Description("Use rate distortion optimization for qp selection")]
			qp_rd = 0x0004,

			/// <summary>
			/// use rate distortion optimization for CBP
			/// </summary>
			[Description("Use rate distortion optimization for CBP")]
			cbp_rd = 0x0008,

			/// <summary>
			/// normalize adaptive quantization
			/// </summary>
			[Description("Normalize adaptive quantization")]
			naq = 0x0010,

			/// <summary>
			/// always try a mb with mv=<0,0>
			/// </summary>
			[Description("Always try a mb with mv=<0,0>")]
			mv0 = 0x0020,
		}

		/// <summary>
		/// Gets or sets the value of the option 'mpv_flags'.
		/// <para>
		/// Flags common for all mpegvideo-based encoders.
		/// <para><b>Default value:</b> </para>
		/// </para>
		/// </summary>
		[Description("Flags common for all mpegvideo-based encoders.")]
		[DefaultValue(null)]
		public mpv_flagsEnum? mpv_flags
		{
			// The store keeps this option as a flags string, so the typed enum is converted on
			// every read and write. The enum member names are the same as the flag names declared
			// for 'mpv_flags'; keep the two lists in step.
			get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(this.Options.Flags["mpv_flags"]);
			set => this.Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString(value);
		}

		#endregion

		#region luma_elim_threshold

		/// <summary>
		/// Gets or sets the value of the option 'luma_elim_threshold'.
		/// <para>
		/// Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
		[DefaultValue(0)]
		public int? luma_elim_threshold
		{
			// Declared over the full int range. Per the description, negative values also take the
			// dc coefficient into account.
			get => this.Options.Int["luma_elim_threshold"];
			set => this.Options.Int["luma_elim_threshold"] = value;
		}

		#endregion

		#region chroma_elim_threshold

		/// <summary>
		/// Gets or sets the value of the option 'chroma_elim_threshold'.
		/// <para>
		/// Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
		[DefaultValue(0)]
		public int? chroma_elim_threshold
		{
			// Declared over the full int range. As with the luma threshold, negative values also
			// take the dc coefficient into account.
			get => this.Options.Int["chroma_elim_threshold"];
			set => this.Options.Int["chroma_elim_threshold"] = value;
		}

		#endregion

		#region quantizer_noise_shaping

		/// <summary>
		/// Gets or sets the value of the option 'quantizer_noise_shaping'.
		/// <para>
		/// The quantizer_noise_shaping
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("The quantizer_noise_shaping")]
		[DefaultValue(0)]
		public int? quantizer_noise_shaping
		{
			get => this.Options.Int["quantizer_noise_shaping"];
			set => this.Options.Int["quantizer_noise_shaping"] = value;
		}

		#endregion

		#region error_rate

		/// <summary>
		/// Gets or sets the value of the option 'error_rate'.
		/// <para>
		/// Simulate errors in the bitstream to test error concealment.
		/// <para><b>Minimum value:</b> 0</para>
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Simulate errors in the bitstream to test error concealment.")]
		[DefaultValue(0)]
		public int? error_rate
		{
			// The declared minimum is 0. The default 0 leaves the bitstream without simulated
			// errors.
			get => this.Options.Int["error_rate"];
			set => this.Options.Int["error_rate"] = value;
		}

		#endregion

		#region qsquish

		/// <summary>
		/// Gets or sets the value of the option 'qsquish'.
		/// <para>
		/// how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)
		/// <para><b>Range:</b> 0 to 99</para>
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
		[DefaultValue(0)]
		public float? qsquish
		{
			// The declared range is 0 to 99 even though the description gives meanings only for 0
			// (clip) and 1 (differentiable function).
			get => this.Options.Float["qsquish"];
			set => this.Options.Float["qsquish"] = value;
		}

		#endregion

		#region rc_qmod_amp

		/// <summary>
		/// Gets or sets the value of the option 'rc_qmod_amp'.
		/// <para>
		/// Experimental quantizer modulation
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Experimental quantizer modulation")]
		[DefaultValue(0)]
		public float? rc_qmod_amp
		{
			get => this.Options.Float["rc_qmod_amp"];
			set => this.Options.Float["rc_qmod_amp"] = value;
		}

		#endregion

		#region rc_qmod_freq

		/// <summary>
		/// Gets or sets the value of the option 'rc_qmod_freq'.
		/// <para>
		/// Experimental quantizer modulation
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Experimental quantizer modulation")]
		[DefaultValue(0)]
		public int? rc_qmod_freq
		{
			get => this.Options.Int["rc_qmod_freq"];
			set => this.Options.Int["rc_qmod_freq"] = value;
		}

		#endregion

		#region rc_eq

		/// <summary>
		/// Gets or sets the value of the option 'rc_eq'.
		/// <para>
		/// Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.
		/// </para>
		/// </summary>
		[Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
		public string rc_eq
		{
			// No DefaultValue attribute here, because the definition declares a null default for
			// this string option.
			get => this.Options.String["rc_eq"];
			set => this.Options.String["rc_eq"] = value;
		}

		#endregion

		#region rc_init_cplx

		/// <summary>
		/// Gets or sets the value of the option 'rc_init_cplx'.
		/// <para>
		/// Initial complexity for 1-pass encoding
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Initial complexity for 1-pass encoding")]
		[DefaultValue(0)]
		public float? rc_init_cplx
		{
			get => this.Options.Float["rc_init_cplx"];
			set => this.Options.Float["rc_init_cplx"] = value;
		}

		#endregion

		#region rc_buf_aggressivity

		/// <summary>
		/// Gets or sets the value of the option 'rc_buf_aggressivity'.
		/// <para>
		/// Currently useless
		/// <para><b>Default value:</b> 1</para>
		/// </para>
		/// </summary>
		[Description("Currently useless")]
		[DefaultValue(1)]
		public float? rc_buf_aggressivity
		{
			get => this.Options.Float["rc_buf_aggressivity"];
			set => this.Options.Float["rc_buf_aggressivity"] = value;
		}

		#endregion

		#region border_mask

		/// <summary>
		/// Gets or sets the value of the option 'border_mask'.
		/// <para>
		/// Increase the quantizer for macroblocks close to borders
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Increase the quantizer for macroblocks close to borders")]
		[DefaultValue(0)]
		public float? border_mask
		{
			get => this.Options.Float["border_mask"];
			set => this.Options.Float["border_mask"] = value;
		}

		#endregion

		#region lmin

		/// <summary>
		/// Gets or sets the value of the option 'lmin'.
		/// <para>
		/// minimum Lagrange factor (VBR)
		/// <para><b>Minimum value:</b> 0</para>
		/// <para><b>Default value:</b> 236</para>
		/// </para>
		/// </summary>
		[Description("Minimum Lagrange factor (VBR)")]
		[DefaultValue(236)]
		public int? lmin
		{
			// The declared minimum is 0 and the default is 236. The option pairs with lmax as the
			// lower bound of the Lagrange factor.
			get => this.Options.Int["lmin"];
			set => this.Options.Int["lmin"] = value;
		}

		#endregion

		#region lmax

		/// <summary>
		/// Gets or sets the value of the option 'lmax'.
		/// <para>
		/// maximum Lagrange factor (VBR)
		/// <para><b>Minimum value:</b> 0</para>
		/// <para><b>Default value:</b> 3658</para>
		/// </para>
		/// </summary>
		[Description("Maximum Lagrange factor (VBR)")]
		[DefaultValue(3658)]
		public int? lmax
		{
			// The declared minimum is 0 and the default is 3658. The option pairs with lmin as the
			// upper bound of the Lagrange factor.
			get => this.Options.Int["lmax"];
			set => this.Options.Int["lmax"] = value;
		}

		#endregion

		#region skip_threshold

		/// <summary>
		/// Gets or sets the value of the option 'skip_threshold'.
		/// <para>
		/// Frame skip threshold
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Frame skip threshold")]
		[DefaultValue(0)]
		public int? skip_threshold
		{
			get => this.Options.Int["skip_threshold"];
			set => this.Options.Int["skip_threshold"] = value;
		}

		#endregion

		#region skip_factor

		/// <summary>
		/// Gets or sets the value of the option 'skip_factor'.
		/// <para>
		/// Frame skip factor
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Frame skip factor")]
		[DefaultValue(0)]
		public int? skip_factor
		{
			get => this.Options.Int["skip_factor"];
			set => this.Options.Int["skip_factor"] = value;
		}

		#endregion

		#region skip_exp

		/// <summary>
		/// Gets or sets the value of the option 'skip_exp'.
		/// <para>
		/// Frame skip exponent
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Frame skip exponent")]
		[DefaultValue(0)]
		public int? skip_exp
		{
			get => this.Options.Int["skip_exp"];
			set => this.Options.Int["skip_exp"] = value;
		}

		#endregion

		#region skip_cmp

		/// <summary>
		/// Member values mirror the numbers declared for 'skip_cmp' in the static constructor. They
		/// are not contiguous: 11 and 12 have no member, and 256 sits apart from the rest. The
		/// declared default 13 is dctmax.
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
			chroma = 256,

			/// <summary>
			/// Sum of absolute differences, median predicted
			/// </summary>
			[Description("Sum of absolute differences, median predicted")]
			msad = 15,
		}

		/// <summary>
		/// Gets or sets the value of the option 'skip_cmp'.
		/// <para>
		/// Frame skip compare function
		/// <para><b>Default value:</b> 13</para>
		/// </para>
		/// </summary>
		[Description("Frame skip compare function")]
		[DefaultValue(13)]
		public skip_cmpEnum? skip_cmp
		{
			get
			{
				// A null here means the store holds no value for 'skip_cmp'. Any other integer is
				// cast without a check that it names a member, so an unnamed value such as 11
				// comes back as a bare enum value.
				int? val = this.Options.Int["skip_cmp"];
				return val == null ? null : (skip_cmpEnum?)val;
			}

			// A null value is written through as null. Any other value is stored as its integer,
			// so the enum numbers must stay equal to the ones declared for 'skip_cmp'.
			set => this.Options.Int["skip_cmp"] = (int?)value;
		}

		#endregion

		#region sc_threshold

		/// <summary>
		/// Gets or sets the value of the option 'sc_threshold'.
		/// <para>
		/// Scene change threshold
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Scene change threshold")]
		[DefaultValue(0)]
		public int? sc_threshold
		{
			get => this.Options.Int["sc_threshold"];
			set => this.Options.Int["sc_threshold"] = value;
		}

		#endregion

		#region noise_reduction

		/// <summary>
		/// Gets or sets the value of the option 'noise_reduction'.
		/// <para>
		/// Noise reduction
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Noise reduction")]
		[DefaultValue(0)]
		public int? noise_reduction
		{
			get => this.Options.Int["noise_reduction"];
			set => this.Options.Int["noise_reduction"] = value;
		}

		#endregion

		#region ps

		/// <summary>
		/// Gets or sets the value of the option 'ps'.
		/// <para>
		/// RTP payload size in bytes
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("RTP payload size in bytes")]
		[DefaultValue(0)]
		public int? ps
		{
			// Declared as a byte count over the full int range. The default is 0.
			get => this.Options.Int["ps"];
			set => this.Options.Int["ps"] = value;
		}

		#endregion

		#region motion_est

		/// <summary>
		/// Values match the declared range of 0 to 2 for 'motion_est', and the definition's default
		/// of 1 is epzs.
		/// </summary>
		public enum motion_estEnum
		{
			/// <summary>
			/// The zero value
			/// </summary>
			[Description("The zero value")]
			zero = 0,

			/// <summary>
			/// The epzs value
			/// </summary>
			[Description("The epzs value")]
			epzs = 1,

			/// <summary>
			/// The xone value
			/// </summary>
			[Description("The xone value")]
			xone = 2,
		}

		/// <summary>
		/// Gets or sets the value of the option 'motion_est'.
		/// <para>
		/// motion estimation algorithm
		/// <para><b>Default value:</b> 1</para>
		/// </para>
		/// </summary>
		[Description("Motion estimation algorithm")]
		[DefaultValue(1)]
		public motion_estEnum? motion_est
		{
			get
			{
				// As with 'skip_cmp', null passes through unchanged and any stored integer is cast
				// to the enum without checking that it is one of the three named members.
				int? val = this.Options.Int["motion_est"];
				return val == null ? null : (motion_estEnum?)val;
			}

			// Stores the enum as its integer. A value outside 0 to 2 can be written here, because
			// this setter does no range check.
			set => this.Options.Int["motion_est"] = (int?)value;
		}

		#endregion

		#region mepc

		/// <summary>
		/// Gets or sets the value of the option 'mepc'.
		/// <para>
		/// Motion estimation bitrate penalty compensation (1.0 = 256)
		/// <para><b>Default value:</b> 256</para>
		/// </para>
		/// </summary>
		[Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
		[DefaultValue(256)]
		public int? mepc
		{
			// The value is fixed point with 256 as unity, so the default 256 means 1.0, 128 means
			// 0.5 and 512 means 2.0.
			get => this.Options.Int["mepc"];
			set => this.Options.Int["mepc"] = value;
		}

		#endregion

		#region mepre

		/// <summary>
		/// Gets or sets the value of the option 'mepre'.
		/// <para>
		/// Pre motion estimation
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Pre motion estimation")]
		[DefaultValue(0)]
		public int? mepre
		{
			get => this.Options.Int["mepre"];
			set => this.Options.Int["mepre"] = value;
		}

		#endregion

		#region intra_penalty

		/// <summary>
		/// Gets or sets the value of the option 'intra_penalty'.
		/// <para>
		/// Penalty for intra blocks in block decision
		/// <para><b>Minimum value:</b> 0</para>
		/// <para><b>Default value:</b> 0</para>
		/// </para>
		/// </summary>
		[Description("Penalty for intra blocks in block decision")]
		[DefaultValue(0)]
		public int? intra_penalty
		{
			// Only a minimum of 0 is declared for this option; no upper bound is given in its
			// definition.
			get => this.Options.Int["intra_penalty"];
			set => this.Options.Int["intra_penalty"] = value;
		}

		#endregion
		#endregion
	}
}
