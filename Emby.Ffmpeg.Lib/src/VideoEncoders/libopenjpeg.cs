/*
 * Describes the OpenJPEG JPEG 2000 encoder to the shared VideoEncoderBase. An instance is built
 * from a key, a description, capability flags, an empty hardware-device list, the accepted input
 * pixel formats and eight option definitions. The static OptionDefinitions collection fixes each
 * option's name, default and allowed integer range, and the nested enums name the integers the
 * enum-typed options accept. The typed properties read and write those same option names in the
 * instance's Options.Int store, converting between nullable enums or ints and the stored nullable
 * int. Each property's key string must therefore match its definition name exactly.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	using System;
	using System.ComponentModel;
	using Emby.Ffmpeg.Model.Enums;
	using Emby.Ffmpeg.Model.Features.Encoders;
	using Emby.Ffmpeg.Model.Options.Collections;
	using Emby.Ffmpeg.Model.Options.Definitions;
	using Emby.Media.Model.Enums;
	using Emby.Media.Model.Types;

	/// <summary>The lib open JPEG video encoder.</summary>
	[Serializable]
	public sealed class libopenjpeg : VideoEncoderBase
	{
		/// <summary>
		/// Shared by every option definition and every enum value below, marking each one as an
		/// encoding-side video parameter.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		/// <summary>
		/// Handed to the base constructor as the encoder's key; it is separate from the option
		/// names used by the properties.
		/// </summary>
		private const string ConstKey = "libopenjpeg";
		private const string ConstDescription = "OpenJPEG JPEG 2000";
		/// <summary>
		/// Passed unchanged to the base: this encoder reports other-thread support in its general
		/// caps and frame-level threading.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.OtherThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

		/// <summary>
		/// Deliberately empty: no hardware device is declared, so the base receives a zero-length
		/// array rather than null.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
		{
		};

		/// <summary>
		/// Input formats handed to the base. Formats with more than 8 bits per component (rgb48,
		/// gbrp10, gray16, yuv420p16, xyz12 and the like) are tagged little-endian, while 8-bit
		/// ones such as rgb24, gray, ya8 or yuv420p carry Endian.Unspecified, since single-byte
		/// samples have no byte order.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
		{
			new PixelFormat(ColorFormats.rgb24, Endian.Unspecified),
			new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
			new PixelFormat(ColorFormats.rgb48, Endian.LittleEndian),
			new PixelFormat(ColorFormats.rgba64, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gbrp, Endian.Unspecified),
			new PixelFormat(ColorFormats.gbrp9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gbrp12, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gbrp14, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gbrp16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gray, Endian.Unspecified),
			new PixelFormat(ColorFormats.ya8, Endian.Unspecified),
			new PixelFormat(ColorFormats.gray16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.ya16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gray10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gray12, Endian.LittleEndian),
			new PixelFormat(ColorFormats.gray14, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuva420p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv440p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuva422p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv411p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv410p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuva444p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv420p9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv422p9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv444p9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva420p9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva422p9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva444p9, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva420p10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva422p10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva444p10, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv420p12, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv422p12, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv444p12, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv420p14, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv422p14, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv444p14, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv420p16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv422p16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuv444p16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva420p16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva422p16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.yuva444p16, Endian.LittleEndian),
			new PixelFormat(ColorFormats.xyz12, Endian.LittleEndian),
		};

		/// <summary>Enum profileEnum</summary>
		public enum profileEnum
		{
			/// <summary>The jpeg2000 value</summary>
			[Description("The jpeg2000 value")]
			jpeg2000 = 0,

			/// <summary>The cinema2k value</summary>
			[Description("The cinema2k value")]
			cinema2k = 3,

			/// <summary>The cinema4k value</summary>
			[Description("The cinema4k value")]
			cinema4k = 4,
		}

		/// <summary>Enum cinema_modeEnum</summary>
		public enum cinema_modeEnum
		{
			/// <summary>The off value</summary>
			[Description("The off value")]
			off = 0,

			/// <summary>The 2k_24 value</summary>
			[Description("The 2k_24 value")]
			_2k_24 = 1,

			/// <summary>The 2k_48 value</summary>
			[Description("The 2k_48 value")]
			_2k_48 = 2,

			/// <summary>The 4k_24 value</summary>
			[Description("The 4k_24 value")]
			_4k_24 = 3,
		}

		/// <summary>Enum formatEnum</summary>
		public enum formatEnum
		{
			/// <summary>The j2k value</summary>
			[Description("The j2k value")]
			j2k = 0,

			/// <summary>The jp2 value</summary>
			[Description("The jp2 value")]
			jp2 = 2,
		}

		/// <summary>Enum prog_orderEnum</summary>
		public enum prog_orderEnum
		{
			/// <summary>The lrcp value</summary>
			[Description("The lrcp value")]
			lrcp = 0,

			/// <summary>The rlcp value</summary>
			[Description("The rlcp value")]
			rlcp = 1,

			/// <summary>The rpcl value</summary>
			[Description("The rpcl value")]
			rpcl = 2,

			/// <summary>The pcrl value</summary>
			[Description("The pcrl value")]
			pcrl = 3,

			/// <summary>The cprl value</summary>
			[Description("The cprl value")]
			cprl = 4,
		}

		/// <summary>The option definitions.</summary>
		public static OptionDefCollection OptionDefinitions { get; }
			= new OptionDefCollection()
			{
				new OptionDefEnum(
					"format",
					"Codec Format",
					2,
					ConstFlags1,
					0,
					2,
					null,
					new EnumValueCollection
					{
						{ (int)formatEnum.j2k, "j2k", null, ConstFlags1 },
						{ (int)formatEnum.jp2, "jp2", null, ConstFlags1 },
					}),
				new OptionDefEnum(
					"profile",
					"",
					(int)profileEnum.jpeg2000,
					ConstFlags1,
					0,
					4,
					null,
					new EnumValueCollection
					{
						{ (int)profileEnum.jpeg2000, "jpeg2000", null, ConstFlags1 },
						{ (int)profileEnum.cinema2k, "cinema2k", null, ConstFlags1 },
						{ (int)profileEnum.cinema4k, "cinema4k", null, ConstFlags1 },
					}),
				new OptionDefEnum(
					"cinema_mode",
					"Digital Cinema",
					0,
					ConstFlags1,
					0,
					3,
					null,
					new EnumValueCollection
					{
						{ (int)cinema_modeEnum.off, "off", null, ConstFlags1 },
						{ (int)cinema_modeEnum._2k_24, "2k_24", null, ConstFlags1 },
						{ (int)cinema_modeEnum._2k_48, "2k_48", null, ConstFlags1 },
						{ (int)cinema_modeEnum._4k_24, "4k_24", null, ConstFlags1 },
					}),
				new OptionDefEnum(
					"prog_order",
					"Progression Order",
					0,
					ConstFlags1,
					0,
					4,
					null,
					new EnumValueCollection
					{
						{ (int)prog_orderEnum.lrcp, "lrcp", null, ConstFlags1 },
						{ (int)prog_orderEnum.rlcp, "rlcp", null, ConstFlags1 },
						{ (int)prog_orderEnum.rpcl, "rpcl", null, ConstFlags1 },
						{ (int)prog_orderEnum.pcrl, "pcrl", null, ConstFlags1 },
						{ (int)prog_orderEnum.cprl, "cprl", null, ConstFlags1 },
					}),
				new OptionDefInt(
					"numresolution",
					string.Empty,
					6,
					ConstFlags1,
					0,
					33),
				new OptionDefInt(
					"irreversible",
					string.Empty,
					0,
					ConstFlags1,
					0,
					1),
				new OptionDefInt(
					"disto_alloc",
					string.Empty,
					1,
					ConstFlags1,
					0,
					1),
				new OptionDefInt(
					"fixed_quality",
					string.Empty,
					0,
					ConstFlags1,
					0,
					1),
			};

		/// <summary>Initializes a new instance of the <see cref="libopenjpeg"/> class.</summary>
		public libopenjpeg()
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

		/// <summary>Gets or sets the format value.</summary>
		[Description("Codec Format")]
		[DefaultValue((int)formatEnum.jp2)]
		public formatEnum? format
		{
			// Casts the stored nullable int straight to the enum: null stays null, and C# does not
			// check membership, so a stored integer that names no member comes back as an unnamed
			// formatEnum value instead of failing.
			get => (formatEnum?)this.Options.Int["format"];
			// A null enum casts to a null int, so assigning null hands null to the store under the
			// same "format" key the definition declares.
			set => this.Options.Int["format"] = (int?)value;
		}

		/// <summary>Gets or sets the profile value.</summary>
		[Description("The profile")]
		[DefaultValue((int)profileEnum.jpeg2000)]
		public profileEnum? profile
		{
			// The profile members are numbered 0, 3 and 4, matching the jpeg2000, cinema2k and
			// cinema4k entries of the definition, whose allowed range is 0 to 4; the stored
			// integer passes through the cast as is.
			get => (profileEnum?)this.Options.Int["profile"];
			// Stores the member's underlying number, not its position: cinema2k is written as 3,
			// although it is the second member.
			set => this.Options.Int["profile"] = (int?)value;
		}

		/// <summary>Gets or sets the cinema_mode value.</summary>
		[Description("Digital Cinema")]
		[DefaultValue((int)cinema_modeEnum.off)]
		public cinema_modeEnum? cinema_mode
		{
			// The four modes are numbered 0 to 3, the full range the definition allows; the
			// members carry a leading underscore because a C# identifier cannot start with a
			// digit, while the definition's value names are "2k_24", "2k_48" and "4k_24".
			get => (cinema_modeEnum?)this.Options.Int["cinema_mode"];
			// Writes the underlying number, for example _4k_24 is stored as 3.
			set => this.Options.Int["cinema_mode"] = (int?)value;
		}

		/// <summary>Gets or sets the prog_order value.</summary>
		[Description("Progression Order")]
		[DefaultValue((int)prog_orderEnum.lrcp)]
		public prog_orderEnum? prog_order
		{
			// The definition's default 0 corresponds to lrcp, which is also the value named in the
			// DefaultValue attribute.
			get => (prog_orderEnum?)this.Options.Int["prog_order"];
			// Stores the member's number, for example cprl as 4.
			set => this.Options.Int["prog_order"] = (int?)value;
		}

		/// <summary>Gets or sets the numresolution value.</summary>
		[Description("The numresolution")]
		[DefaultValue(6)]
		public int? numresolution
		{
			// Plain integer option with definition default 6 and allowed range 0 to 33; the
			// property does no range check of its own and passes values straight through.
			get => this.Options.Int["numresolution"];
			set => this.Options.Int["numresolution"] = value;
		}

		/// <summary>Gets or sets the irreversible value.</summary>
		[Description("The irreversible")]
		[DefaultValue(0)]
		public int? irreversible
		{
			// Defined with range 0 to 1 and default 0, so it acts as an on/off switch held as an
			// int.
			get => this.Options.Int["irreversible"];
			set => this.Options.Int["irreversible"] = value;
		}

		/// <summary>Gets or sets the disto_alloc value.</summary>
		[Description("The disto_alloc")]
		[DefaultValue(1)]
		public int? disto_alloc
		{
			// Same 0 to 1 range as the other switches, but it defaults to 1, matching the
			// DefaultValue attribute.
			get => this.Options.Int["disto_alloc"];
			set => this.Options.Int["disto_alloc"] = value;
		}

		/// <summary>Gets or sets the fixed_quality value.</summary>
		[Description("The fixed_quality")]
		[DefaultValue(0)]
		public int? fixed_quality
		{
			// Default 0, range 0 to 1; like the other int properties, it reads back null when the
			// store yields null.
			get => this.Options.Int["fixed_quality"];
			set => this.Options.Int["fixed_quality"] = value;
		}
	}
}
