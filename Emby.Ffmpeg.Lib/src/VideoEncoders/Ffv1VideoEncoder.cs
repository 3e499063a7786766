/*
 * Describes the FFv1 encoder to the base encoder model. The parameterless constructor hands
 * VideoEncoderBase a fixed key, description, capability flags, an empty device list, the accepted
 * pixel formats and the static option table. That table declares three options with defaults and
 * ranges. The typed properties below read and write the inherited Options store under the same key
 * strings, so a key has to match in both places. Enum values are kept in the store as plain ints
 * and cast on the way in and out, and the nullable properties allow a value to stay unset.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	/// <summary>
	/// FFmpeg video codec #1 (FFv1)
	/// </summary>
	[Serializable]
	public sealed class Ffv1VideoEncoder : VideoEncoderBase
	{
		/// <summary>
		/// Single flag set reused for every option definition and every enum value below, marking
		/// each as an encoding-time video parameter.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		/// <summary>
		/// Name passed to the base as the encoder's key; the option keys below are separate
		/// strings.
		/// </summary>
		private const string ConstKey = "ffv1";
		private const string ConstDescription = "FFmpeg video codec #1";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.None;
		/// <summary>
		/// Frame-level threading, whereas the FFvhuff encoder in this document declares Slice.
		/// </summary>
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

		/// <summary>
		/// An empty array rather than null, so the base receives a device list with no entries.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
		/// <summary>
		/// Each accepted input format is paired with a byte order: deeper formats such as yuv420p10
		/// or gray16 carry LittleEndian, while 8-bit ones such as yuv420p or bgra are Unspecified.
		/// Static initialisation finishes before any constructor runs, so the base gets the filled
		/// array.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats =
		{
			new(ColorFormats.yuv420p, Endian.Unspecified),
			new(ColorFormats.yuva420p, Endian.Unspecified),
			new(ColorFormats.yuva422p, Endian.Unspecified),
			new(ColorFormats.yuv444p, Endian.Unspecified),
			new(ColorFormats.yuva444p, Endian.Unspecified),
			new(ColorFormats.yuv440p, Endian.Unspecified),
			new(ColorFormats.yuv422p, Endian.Unspecified),
			new(ColorFormats.yuv411p, Endian.Unspecified),
			new(ColorFormats.yuv410p, Endian.Unspecified),
			new(ColorFormats.bgr0, Endian.Unspecified),
			new(ColorFormats.bgra, Endian.Unspecified),
			new(ColorFormats.yuv420p16, Endian.LittleEndian),
			new(ColorFormats.yuv422p16, Endian.LittleEndian),
			new(ColorFormats.yuv444p16, Endian.LittleEndian),
			new(ColorFormats.yuv444p9, Endian.LittleEndian),
			new(ColorFormats.yuv422p9, Endian.LittleEndian),
			new(ColorFormats.yuv420p9, Endian.LittleEndian),
			new(ColorFormats.yuv420p10, Endian.LittleEndian),
			new(ColorFormats.yuv422p10, Endian.LittleEndian),
			new(ColorFormats.yuv444p10, Endian.LittleEndian),
			new(ColorFormats.yuv420p12, Endian.LittleEndian),
			new(ColorFormats.yuv422p12, Endian.LittleEndian),
			new(ColorFormats.yuv444p12, Endian.LittleEndian),
			new(ColorFormats.yuva444p16, Endian.LittleEndian),
			new(ColorFormats.yuva422p16, Endian.LittleEndian),
			new(ColorFormats.yuva420p16, Endian.LittleEndian),
			new(ColorFormats.yuva444p10, Endian.LittleEndian),
			new(ColorFormats.yuva422p10, Endian.LittleEndian),
			new(ColorFormats.yuva420p10, Endian.LittleEndian),
			new(ColorFormats.yuva444p9, Endian.LittleEndian),
			new(ColorFormats.yuva422p9, Endian.LittleEndian),
			new(ColorFormats.yuva420p9, Endian.LittleEndian),
			new(ColorFormats.gray16, Endian.LittleEndian),
			new(ColorFormats.gray, Endian.Unspecified),
			new(ColorFormats.gbrp9, Endian.LittleEndian),
			new(ColorFormats.gbrp10, Endian.LittleEndian),
			new(ColorFormats.gbrp12, Endian.LittleEndian),
			new(ColorFormats.gbrp14, Endian.LittleEndian),
			new(ColorFormats.gbrap10, Endian.LittleEndian),
			new(ColorFormats.gbrap12, Endian.LittleEndian),
			new(ColorFormats.ya8, Endian.Unspecified),
			new(ColorFormats.gray10, Endian.LittleEndian),
			new(ColorFormats.gray12, Endian.LittleEndian),
			new(ColorFormats.gbrp16, Endian.LittleEndian),
			new(ColorFormats.rgb48, Endian.LittleEndian),
			new(ColorFormats.gbrap16, Endian.LittleEndian),
			new(ColorFormats.rgba64, Endian.LittleEndian),
			new(ColorFormats.gray9, Endian.LittleEndian),
			new(ColorFormats.yuv420p14, Endian.LittleEndian),
			new(ColorFormats.yuv422p14, Endian.LittleEndian),
			new(ColorFormats.yuv444p14, Endian.LittleEndian),
			new(ColorFormats.yuv440p10, Endian.LittleEndian),
			new(ColorFormats.yuv440p12, Endian.LittleEndian),
		};

		/// <summary>
		/// Constructor
		/// </summary>
		public Ffv1VideoEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
		{
		}

		/// <summary>
		/// List of options
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new()
		{
			new OptionDefBool
			(
				key: "slicecrc",
				description: "Protect slices with CRCs",
				defaultValue: null,
				defaultValueText: "auto",
				flags: ConstFlags1
			),

			new OptionDefEnum
			(
				key: "coder",
				description: "Coder type",
				defaultValue: (int)0,
				flags: ConstFlags1,
				min: (int)-2,
				max: (int)2,
				values: new EnumValueCollection
				{
					{ (int)0, "rice", "Golomb rice", ConstFlags1 },
					{ (int)-2, "range_def", "Range with default table", ConstFlags1 },
					{ (int)2, "range_tab", "Range with custom table", ConstFlags1 },
					{ (int)1, "ac", "Range with custom table (the ac option exists for compatibility and is deprecated)", ConstFlags1 },
				}
			),

			new OptionDefInt
			(
				key: "context",
				description: "Context model",
				defaultValue: (int)0,
				flags: ConstFlags1,
				min: (int)0,
				max: (int)1
			),
		};

		/// <summary>
		/// Protect slices with CRCs
		/// </summary>
		[Description("Protect slices with CRCs")]
		[DefaultValue(null)]
		public bool? slicecrc
		{
			// Reads the Options store under the slicecrc definition's key. Null matches that
			// definition's default, which is shown as auto.
			get { return Options.Bool["slicecrc"]; }
			// Assigning null writes null under the key, the value the definition lists as its auto
			// default.
			set { Options.Bool["slicecrc"] = value; }
		}

		/// <summary>
		/// Coder type
		/// </summary>
		public enum coderEnum
		{
			/// <summary>
			/// rice
			/// </summary>
			[Description("Golomb rice")]
			rice = (int)0,

			/// <summary>
			/// range_def
			/// </summary>
			[Description("Range with default table")]
			range_def = (int)-2,

			/// <summary>
			/// range_tab
			/// </summary>
			[Description("Range with custom table")]
			range_tab = (int)2,

			/// <summary>
			/// ac
			/// </summary>
			[Description("Range with custom table (the ac option exists for compatibility and is deprecated)")]
			RangeCustomCompat = (int)1,
		}

		/// <summary>
		/// Coder type
		/// </summary>
		[Description("Coder type")]
		[DefaultValue(0)]
		public coderEnum? coder
		{
			// The store holds a plain int that is cast to coderEnum on read, so a stored 1 comes
			// back as RangeCustomCompat (the "ac" value) and -2 as range_def. The cast accepts any
			// int, so the -2 to 2 range is declared only in the definition.
			get { return (coderEnum?)Options.Int["coder"]; }
			// For example, setting coder to coderEnum.range_tab writes 2 under "coder", while
			// setting null writes null because a null enum converts to a null int.
			set { Options.Int["coder"] = (int?)value; }
		}

		/// <summary>
		/// Context model
		/// </summary>
		[Description("Context model")]
		[DefaultValue(0)]
		public int? context
		{
			// A plain int with no cast; the 0 to 1 limit is declared in the context definition and
			// is not checked by this getter or setter.
			get { return Options.Int["context"]; }
			set { Options.Int["context"] = value; }
		}
	}
}
