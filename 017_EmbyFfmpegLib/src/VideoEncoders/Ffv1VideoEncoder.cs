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
		/// Every option definition and named value below carries these flags, marking it as a video
		/// encoding parameter.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.EncodingParam | AvOptionFlags.VideoParam;
		private const string ConstKey = "ffv1";
		private const string ConstDescription = "FFmpeg video codec #1";
		/// <summary>
		/// Ffvhuff sets only DelayAutoDetection; this encoder also sets TryAllAvailableStreams.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.DelayAutoDetection | GeneralCaps.TryAllAvailableStreams;
		/// <summary>
		/// Frame threads here, whereas ffvhuff declares slice threads.
		/// </summary>
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.FrameThreads;

		/// <summary>
		/// Empty: this encoder lists no hardware devices. The array is static, so every instance
		/// shares it.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
		/// <summary>
		/// Single-byte formats use Endian.None and formats above 8 bits per sample use Endian.LE,
		/// since only multi-byte samples have a byte order. New entries should follow the same
		/// rule.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats =
		{
			new(ColorFormats.Yuv420P, Endian.None),
			new(ColorFormats.Yuva420P, Endian.None),
			new(ColorFormats.Yuva422P, Endian.None),
			new(ColorFormats.Yuv444P, Endian.None),
			new(ColorFormats.Yuva444P, Endian.None),
			new(ColorFormats.Yuv440P, Endian.None),
			new(ColorFormats.Yuv422P, Endian.None),
			new(ColorFormats.Yuv411P, Endian.None),
			new(ColorFormats.Yuv410P, Endian.None),
			new(ColorFormats.Bgr0, Endian.None),
			new(ColorFormats.Bgra, Endian.None),
			new(ColorFormats.Yuv420P16, Endian.LE),
			new(ColorFormats.Yuv422P16, Endian.LE),
			new(ColorFormats.Yuv444P16, Endian.LE),
			new(ColorFormats.Yuv444P9, Endian.LE),
			new(ColorFormats.Yuv422P9, Endian.LE),
			new(ColorFormats.Yuv420P9, Endian.LE),
			new(ColorFormats.Yuv420P10, Endian.LE),
			new(ColorFormats.Yuv422P10, Endian.LE),
			new(ColorFormats.Yuv444P10, Endian.LE),
			new(ColorFormats.Yuv420P12, Endian.LE),
			new(ColorFormats.Yuv422P12, Endian.LE),
			new(ColorFormats.Yuv444P12, Endian.LE),
			new(ColorFormats.Yuva444P16, Endian.LE),
			new(ColorFormats.Yuva422P16, Endian.LE),
			new(ColorFormats.Yuva420P16, Endian.LE),
			new(ColorFormats.Yuva444P10, Endian.LE),
			new(ColorFormats.Yuva422P10, Endian.LE),
			new(ColorFormats.Yuva420P10, Endian.LE),
			new(ColorFormats.Yuva444P9, Endian.LE),
			new(ColorFormats.Yuva422P9, Endian.LE),
			new(ColorFormats.Yuva420P9, Endian.LE),
			new(ColorFormats.Gray16, Endian.LE),
			new(ColorFormats.Gray8, Endian.None),
			new(ColorFormats.Gbrp9, Endian.LE),
			new(ColorFormats.Gbrp10, Endian.LE),
			new(ColorFormats.Gbrp12, Endian.LE),
			new(ColorFormats.Gbrp14, Endian.LE),
			new(ColorFormats.Gbrap10, Endian.LE),
			new(ColorFormats.Gbrap12, Endian.LE),
			new(ColorFormats.Ya8, Endian.None),
			new(ColorFormats.Gray10, Endian.LE),
			new(ColorFormats.Gray12, Endian.LE),
			new(ColorFormats.Gbrp16, Endian.LE),
			new(ColorFormats.Rgb48, Endian.LE),
			new(ColorFormats.Gbrap16, Endian.LE),
			new(ColorFormats.Rgba64, Endian.LE),
			new(ColorFormats.Gray9, Endian.LE),
			new(ColorFormats.Yuv420P14, Endian.LE),
			new(ColorFormats.Yuv422P14, Endian.LE),
			new(ColorFormats.Yuv444P14, Endian.LE),
			new(ColorFormats.Yuv440P10, Endian.LE),
			new(ColorFormats.Yuv440P12, Endian.LE),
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
				defaultValueString: "auto",
				flags: ConstFlags1
			),

			new OptionDefEnum
			(
				key: "coder",
				description: "Coder type",
				defaultValue: (int)0,
				flags: ConstFlags1,
				valueMin: (int)-2,
				valueMax: (int)2,
				namedValues: new EnumValueCollection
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
				valueMin: (int)0,
				valueMax: (int)1
			),
		};

		/// <summary>
		/// Protect slices with CRCs
		/// </summary>
		[Description("Protect slices with CRCs")]
		[DefaultValue(null)]
		public bool? slicecrc
		{
			// A null value matches the definition's default, shown as "auto", rather than true or
			// false.
			get { return Options.Bool["slicecrc"]; }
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
			// Stored as a plain int under "coder". The cast does not check the value, so -1, which
			// is inside the -2..2 range but unnamed, comes back as an unnamed coderEnum. Value 1
			// reads as RangeCustomCompat, which the definition names "ac".
			get { return (coderEnum?)Options.Int["coder"]; }
			set { Options.Int["coder"] = (int?)value; }
		}

		/// <summary>
		/// Context model
		/// </summary>
		[Description("Context model")]
		[DefaultValue(0)]
		public int? context
		{
			// Only 0 or 1 fall within the definition's range.
			get { return Options.Int["context"]; }
			set { Options.Int["context"] = value; }
		}
	}
}
