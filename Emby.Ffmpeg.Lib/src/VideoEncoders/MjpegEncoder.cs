/*
 * Describes the MJPEG video encoder to the option system. The constructor hands a fixed key,
 * description, capability flags, an empty hardware device list, six pixel formats and a static
 * table of option definitions to the base class. Each typed property reads and writes the base
 * class's Options store under a key made by nameof, the same expression that names the matching
 * definition, so a property and its definition share one string. Enum-backed options are kept as
 * integers and cast on the way in and out, while the flags option is kept as a string.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Common;
using Emby.Media.Model.Enums;
using System.ComponentModel;
using System;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	/// <summary>
	/// Sealed and serializable; the class declares no instance fields, so all per-instance values
	/// live in the base class's Options and are reached through the properties below.
	/// </summary>
	[Serializable]
	public sealed class MjpegEncoder : VideoEncoderBase
	{
		/// <summary>
		/// Every option definition, flag value and enum value in the table below carries this same
		/// pair of flags, marking it as a video parameter used when encoding.
		/// </summary>
		const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
		const string ConstKey = "mjpeg";
		const string ConstDescription = "MJPEG (Motion JPEG)";
		const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
		const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.Frame;

		/// <summary>
		/// An empty array rather than null, so the encoder lists no hardware devices.
		/// </summary>
		static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {};

		/// <summary>
		/// Six formats, all little-endian: the yuvj family and the plain yuv family, each at 420,
		/// 422 and 444.
		/// </summary>
		static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{new PixelFormat(ColorFormats.yuvj420p,Endian.LittleEndian),new PixelFormat(ColorFormats.yuvj422p,Endian.LittleEndian),new PixelFormat(ColorFormats.yuvj444p,Endian.LittleEndian),new PixelFormat(ColorFormats.yuv420p,Endian.LittleEndian),new PixelFormat(ColorFormats.yuv422p,Endian.LittleEndian),new PixelFormat(ColorFormats.yuv444p,Endian.LittleEndian)};

		/// <summary>
		/// Only forwards the static values; the options table passed here is the single
		/// OptionDefinitions instance, shared by every MjpegEncoder.
		/// </summary>
		public MjpegEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) {}

		/// <summary>
		/// Built once when the type is initialised. Each entry's name comes from nameof on the
		/// property of the same name, and its default should match that property's DefaultValue
		/// attribute, so change both together. Bounds of int.MinValue to int.MaxValue leave a value
		/// unconstrained. qsquish is held to 0..99, huffman to 0..1, and lmin, lmax,
		/// quantizer_noise_shaping and error_rate to zero or above. The skip_cmp default of 13 is
		/// the dctmax entry in its value list.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefFlags(nameof(mpv_flags), "Flags common for all mpegvideo-based encoders.", null, ConstFlags1, new FlagValueCollection
			{
				{ "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
				{ "strict_gop", "Strictly enforce gop size", ConstFlags1 },
				{ "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
				{ "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
				{ "naq", "normalize adaptive quantization", ConstFlags1 },
				{ "mv0", "always try a mb with mv=<0,0>", ConstFlags1 }
			}),
			new OptionDefInt(nameof(luma_elim_threshold), "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)"	, 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt(nameof(chroma_elim_threshold), "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt(nameof(quantizer_noise_shaping), "", 0, ConstFlags1, 0, int.MaxValue),
			new OptionDefInt(nameof(error_rate), "Simulate errors in the bitstream to test error concealment.", 0, ConstFlags1, 0, int.MaxValue),
			new OptionDefFloat(nameof(qsquish), "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, ConstFlags1, 0, 99),
			new OptionDefFloat(nameof(rc_qmod_amp), "experimental quantizer modulation", 0, ConstFlags1, float.MinValue, float.MaxValue),
			new OptionDefInt(nameof(rc_qmod_freq), "experimental quantizer modulation", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefString(nameof(rc_eq), "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1),
			new OptionDefFloat(nameof(rc_init_cplx), "initial complexity for 1-pass encoding", 0, ConstFlags1, float.MinValue, float.MaxValue),
			new OptionDefFloat(nameof(rc_buf_aggressivity), "currently useless", 1, ConstFlags1, float.MinValue, float.MaxValue),
			new OptionDefFloat(nameof(border_mask), "increase the quantizer for macroblocks close to borders", 0, ConstFlags1, float.MinValue, float.MaxValue),
			new OptionDefInt(nameof(lmin), "minimum Lagrange factor (VBR)", 236, ConstFlags1, 0, int.MaxValue),
			new OptionDefInt(nameof(lmax), "maximum Lagrange factor (VBR)", 3658, ConstFlags1, 0, int.MaxValue),
			new OptionDefInt(nameof(skip_threshold), "Frame skip threshold", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt(nameof(skip_factor), "Frame skip factor", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt(nameof(skip_exp), "Frame skip exponent", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefEnum(nameof(skip_cmp), "Frame skip compare function", 13, ConstFlags1, int.MinValue, int.MaxValue,null,new EnumValueCollection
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
			new OptionDefInt(nameof(sc_threshold), "Scene change threshold", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt(nameof(noise_reduction), "Noise reduction", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt(nameof(ps), "RTP payload size in bytes", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefEnum(nameof(huffman), "Huffman table strategy", 1, ConstFlags1, 0, 1,null, new EnumValueCollection
			{
				{ 0, "default", null, ConstFlags1 }, { 1, "optimal", null, ConstFlags1 }
			}),
			new OptionDefBool(nameof(force_duplicated_matrix), "Always write luma and chroma matrix for mjpeg, useful for rtp streaming.", false, "False", ConstFlags1)
		};

		/// <summary>
		/// The null default here matches the null default given to the flags definition.
		/// </summary>
		[Description("Flags common for all mpegvideo-based encoders."), DefaultValue(null)]
		public mpv_flagsEnum? mpv_flags
		{ 
			// Reads the stored flag string and parses it into the flags enum. The enum's member
			// names match the keys in the definition's flag collection, so a flag added to one
			// list should be added to the other.
			get => Options.Flags[nameof(mpv_flags)].ParseAsFlags<mpv_flagsEnum>();
			// Passes the nullable value as is to ToFlagsString and stores the resulting string
			// under the same key the getter reads.
			set => Options.Flags[nameof(mpv_flags)] = value.ToFlagsString();
		}

		/// <summary>
		/// Values are powers of two so they combine bitwise; for example skip_rd | naq is 1 + 16 =
		/// 17, and none (0) means no bit is set.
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
		/// The definition allows any int here, negative values included, with default 0.
		/// </summary>
		[Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)"), DefaultValue(0)]
		public int? luma_elim_threshold
		{ 
			get => Options.Int[nameof(luma_elim_threshold)];
			set => Options.Int[nameof(luma_elim_threshold)] = value;
		}
		[Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)"), DefaultValue(0)]
		public int? chroma_elim_threshold
		{ 
			get => Options.Int[nameof(chroma_elim_threshold)];
			set => Options.Int[nameof(chroma_elim_threshold)] = value;
		}
		/// <summary>
		/// The definition limits this value to zero and above, with default 0.
		/// </summary>
		[Description("The quantizer_noise_shaping"), DefaultValue(0)]
		public int? quantizer_noise_shaping
		{ 
			get => Options.Int[nameof(quantizer_noise_shaping)];
			set => Options.Int[nameof(quantizer_noise_shaping)] = value;
		}
		/// <summary>
		/// Also limited to zero and above by its definition.
		/// </summary>
		[Description("Simulate errors in the bitstream to test error concealment."), DefaultValue(0)]
		public int? error_rate
		{ 
			get => Options.Int[nameof(error_rate)];
			set => Options.Int[nameof(error_rate)] = value;
		}
		/// <summary>
		/// Stored through the Float view of Options; the definition bounds it to 0..99 with default
		/// 0.
		/// </summary>
		[Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)"), DefaultValue(0)]
		public float? qsquish
		{ 
			get => Options.Float[nameof(qsquish)];
			set => Options.Float[nameof(qsquish)] = value;
		}
		[Description("Experimental quantizer modulation"), DefaultValue(0)]
		public float? rc_qmod_amp
		{ 
			get => Options.Float[nameof(rc_qmod_amp)];
			set => Options.Float[nameof(rc_qmod_amp)] = value;
		}
		[Description("Experimental quantizer modulation"), DefaultValue(0)]
		public int? rc_qmod_freq
		{ 
			get => Options.Int[nameof(rc_qmod_freq)];
			set => Options.Int[nameof(rc_qmod_freq)] = value;
		}
		/// <summary>
		/// Unlike the other properties this one has no DefaultValue attribute; its definition's
		/// default is null.
		/// </summary>
		[Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
		public string rc_eq
		{ 
			get => Options.String[nameof(rc_eq)];
			set => Options.String[nameof(rc_eq)] = value;
		}
		[Description("Initial complexity for 1-pass encoding"), DefaultValue(0)]
		public float? rc_init_cplx
		{ 
			get => Options.Float[nameof(rc_init_cplx)];
			set => Options.Float[nameof(rc_init_cplx)] = value;
		}
		/// <summary>
		/// Float-valued with default 1, matching the definition entry.
		/// </summary>
		[Description("Currently useless"), DefaultValue(1)]
		public float? rc_buf_aggressivity
		{ 
			get => Options.Float[nameof(rc_buf_aggressivity)];
			set => Options.Float[nameof(rc_buf_aggressivity)] = value;
		}
		[Description("Increase the quantizer for macroblocks close to borders"), DefaultValue(0)]
		public float? border_mask
		{ 
			get => Options.Float[nameof(border_mask)];
			set => Options.Float[nameof(border_mask)] = value;
		}
		/// <summary>
		/// The default 236 here and 3658 on lmax repeat the defaults in OptionDefinitions; keep
		/// them in step when changing either.
		/// </summary>
		[Description("Minimum Lagrange factor (VBR)"), DefaultValue(236)]
		public int? lmin
		{ 
			get => Options.Int[nameof(lmin)];
			set => Options.Int[nameof(lmin)] = value;
		}
		[Description("Maximum Lagrange factor (VBR)"), DefaultValue(3658)]
		public int? lmax
		{ 
			get => Options.Int[nameof(lmax)];
			set => Options.Int[nameof(lmax)] = value;
		}
		[Description("Frame skip threshold"), DefaultValue(0)]
		public int? skip_threshold
		{ 
			get => Options.Int[nameof(skip_threshold)];
			set => Options.Int[nameof(skip_threshold)] = value;
		}
		[Description("Frame skip factor"), DefaultValue(0)]
		public int? skip_factor
		{ 
			get => Options.Int[nameof(skip_factor)];
			set => Options.Int[nameof(skip_factor)] = value;
		}
		[Description("Frame skip exponent"), DefaultValue(0)]
		public int? skip_exp
		{ 
			get => Options.Int[nameof(skip_exp)];
			set => Options.Int[nameof(skip_exp)] = value;
		}
		/// <summary>
		/// The default 13 is dctmax, both in the definition's value list and in the enum below.
		/// </summary>
		[Description("Frame skip compare function"), DefaultValue(13)]
		public skip_cmpEnum? skip_cmp
		{ 
			// C# casts the stored int to the enum without any check: null stays null, and a number
			// with no named member, for example 11, becomes an unnamed skip_cmpEnum value.
			get => (skip_cmpEnum?)Options.Int[nameof(skip_cmp)];
			// Stores the enum's underlying number, so dctmax is written as 13 and chroma as 256.
			set => Options.Int[nameof(skip_cmp)] = (int?)value;
		}
		/// <summary>
		/// Numbers follow the definition's value list rather than declaration order: dct264 is 14
		/// and is declared before dctmax at 13, there is no member for 11 or 12, and chroma jumps
		/// to 256.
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
		[Description("Scene change threshold"), DefaultValue(0)]
		public int? sc_threshold
		{ 
			get => Options.Int[nameof(sc_threshold)];
			set => Options.Int[nameof(sc_threshold)] = value;
		}
		[Description("Noise reduction"), DefaultValue(0)]
		public int? noise_reduction
		{ 
			get => Options.Int[nameof(noise_reduction)];
			set => Options.Int[nameof(noise_reduction)] = value;
		}
		/// <summary>
		/// Stored as a plain int with default 0; the definition places no bound on it.
		/// </summary>
		[Description("RTP payload size in bytes"), DefaultValue(0)]
		public int? ps
		{ 
			get => Options.Int[nameof(ps)];
			set => Options.Int[nameof(ps)] = value;
		}
		/// <summary>
		/// The default 1 is optimal; the definition limits the value to 0..1.
		/// </summary>
		[Description("Huffman table strategy"), DefaultValue(1)]
		public huffmanEnum? huffman
		{ 
			// The same unchecked cast as skip_cmp, so a stored 2 would yield an unnamed
			// huffmanEnum value.
			get => (huffmanEnum?)Options.Int[nameof(huffman)];
			set => Options.Int[nameof(huffman)] = (int?)value;
		}
		/// <summary>
		/// The first member needs the @ prefix because default is a C# keyword; its value 0 and
		/// optimal's 1 match the definition's list.
		/// </summary>
		public enum huffmanEnum
		{
			  [Description("The default value")]			
			@default = 0,
			  [Description("The optimal value")]			
			optimal = 1
		}
		/// <summary>
		/// Stored through the Bool view of Options; the definition's default is false, matching
		/// this attribute.
		/// </summary>
		[Description("Always write luma and chroma matrix for mjpeg, useful for rtp streaming."), DefaultValue(false)]
		public bool? force_duplicated_matrix
		{ 
			get => Options.Bool[nameof(force_duplicated_matrix)];
			set => Options.Bool[nameof(force_duplicated_matrix)] = value;
		}
	}
}
