/*
 * Describes the FFvhuff encoder to VideoEncoderBase in the same way as the FFv1 class. Constants
 * and static arrays for identity, capabilities and pixel formats go to the base through the
 * constructor, together with the static OptionDefinitions table. Three options are defined, and
 * each typed property reads or writes the inherited Options store under its definition's key. The
 * prediction option is exposed as Prediction but stored under "pred", so the key string, not the
 * property name, ties property and definition together.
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
	/// Huffyuv FFmpeg variant (FFvhuff)
	/// </summary>
	[Serializable]
	public sealed class FfvhuffVideoEncoder : VideoEncoderBase
	{
		/// <summary>
		/// Shared by all three definitions and by every pred enum value.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		private const string ConstKey = "ffvhuff";
		private const string ConstDescription = "Huffyuv FFmpeg variant";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
		/// <summary>
		/// Slice-level threading, where FFv1 declares Frame.
		/// </summary>
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;

		/// <summary>
		/// An empty device list, passed to the base as an array rather than null.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
		/// <summary>
		/// 8-bit formats are Unspecified and deeper ones are LittleEndian. The list includes gbrp,
		/// gbrap and rgb24, which the FFv1 list lacks.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats =
		{
			new(ColorFormats.yuv420p, Endian.Unspecified),
			new(ColorFormats.yuv422p, Endian.Unspecified),
			new(ColorFormats.yuv444p, Endian.Unspecified),
			new(ColorFormats.yuv411p, Endian.Unspecified),
			new(ColorFormats.yuv410p, Endian.Unspecified),
			new(ColorFormats.yuv440p, Endian.Unspecified),
			new(ColorFormats.gbrp, Endian.Unspecified),
			new(ColorFormats.gbrp9, Endian.LittleEndian),
			new(ColorFormats.gbrp10, Endian.LittleEndian),
			new(ColorFormats.gbrp12, Endian.LittleEndian),
			new(ColorFormats.gbrp14, Endian.LittleEndian),
			new(ColorFormats.gbrp16, Endian.LittleEndian),
			new(ColorFormats.gray, Endian.Unspecified),
			new(ColorFormats.gray16, Endian.LittleEndian),
			new(ColorFormats.yuva420p, Endian.Unspecified),
			new(ColorFormats.yuva422p, Endian.Unspecified),
			new(ColorFormats.yuva444p, Endian.Unspecified),
			new(ColorFormats.gbrap, Endian.Unspecified),
			new(ColorFormats.yuv420p9, Endian.LittleEndian),
			new(ColorFormats.yuv420p10, Endian.LittleEndian),
			new(ColorFormats.yuv420p12, Endian.LittleEndian),
			new(ColorFormats.yuv420p14, Endian.LittleEndian),
			new(ColorFormats.yuv420p16, Endian.LittleEndian),
			new(ColorFormats.yuv422p9, Endian.LittleEndian),
			new(ColorFormats.yuv422p10, Endian.LittleEndian),
			new(ColorFormats.yuv422p12, Endian.LittleEndian),
			new(ColorFormats.yuv422p14, Endian.LittleEndian),
			new(ColorFormats.yuv422p16, Endian.LittleEndian),
			new(ColorFormats.yuv444p9, Endian.LittleEndian),
			new(ColorFormats.yuv444p10, Endian.LittleEndian),
			new(ColorFormats.yuv444p12, Endian.LittleEndian),
			new(ColorFormats.yuv444p14, Endian.LittleEndian),
			new(ColorFormats.yuv444p16, Endian.LittleEndian),
			new(ColorFormats.yuva420p9, Endian.LittleEndian),
			new(ColorFormats.yuva420p10, Endian.LittleEndian),
			new(ColorFormats.yuva420p16, Endian.LittleEndian),
			new(ColorFormats.yuva422p9, Endian.LittleEndian),
			new(ColorFormats.yuva422p10, Endian.LittleEndian),
			new(ColorFormats.yuva422p16, Endian.LittleEndian),
			new(ColorFormats.yuva444p9, Endian.LittleEndian),
			new(ColorFormats.yuva444p10, Endian.LittleEndian),
			new(ColorFormats.yuva444p16, Endian.LittleEndian),
			new(ColorFormats.rgb24, Endian.Unspecified),
			new(ColorFormats.bgra, Endian.Unspecified),
		};

		/// <summary>
		/// Constructor
		/// </summary>
		public FfvhuffVideoEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
		{
		}

		/// <summary>
		/// List of options
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new()
		{
			new OptionDefBool
			(
				key: "non_deterministic",
				description: "Allow multithreading for e.g. context=1 at the expense of determinism",
				defaultValue: false,
				defaultValueText: "False",
				flags: ConstFlags1
			),

			new OptionDefEnum
			(
				key: "pred",
				description: "Prediction method",
				defaultValue: (int)0,
				flags: ConstFlags1,
				min: (int)0,
				max: (int)2,
				values: new EnumValueCollection
				{
					{ (int)0, "left", null, ConstFlags1 },
					{ (int)1, "plane", null, ConstFlags1 },
					{ (int)2, "median", null, ConstFlags1 },
				}
			),

			new OptionDefInt
			(
				key: "context",
				description: "Set per-frame huffman tables",
				defaultValue: (int)0,
				flags: ConstFlags1,
				min: (int)0,
				max: (int)1
			),
		};

		/// <summary>
		/// Prediction method
		/// </summary>
		public enum predEnum
		{
			/// <summary>
			/// left
			/// </summary>
			[Description("The left value")]
			left = (int)0,

			/// <summary>
			/// plane
			/// </summary>
			[Description("The plane value")]
			plane = (int)1,

			/// <summary>
			/// median
			/// </summary>
			[Description("The median value")]
			median = (int)2,
		}

		/// <summary>
		/// Allow multithreading for e.g. context=1 at the expense of determinism
		/// </summary>
		[Description("Allow multithreading for e.g. context=1 at the expense of determinism")]
		[DefaultValue(false)]
		public bool? non_deterministic
		{
			// Unlike slicecrc in FFv1, this option's definition gives a concrete default of false
			// rather than null, though the property can still hold null.
			get { return Options.Bool["non_deterministic"]; }
			set { Options.Bool["non_deterministic"] = value; }
		}

		/// <summary>
		/// Prediction method
		/// </summary>
		[Description("Prediction method")]
		[DefaultValue(0)]
		public predEnum? Prediction
		{
			// Reads key "pred", not "Prediction", so a stored 2 casts to predEnum.median. The cast
			// accepts any int, so the 0 to 2 range comes only from the definition.
			get { return (predEnum?)Options.Int["pred"]; }
			// For example, setting Prediction to predEnum.plane writes 1 under "pred", while null
			// writes null.
			set { Options.Int["pred"] = (int?)value; }
		}

		/// <summary>
		/// Set per-frame huffman tables
		/// </summary>
		[Description("Set per-frame huffman tables")]
		[DefaultValue(0)]
		public int? context
		{
			// Uses the same key as FFv1's context but is described here as per-frame huffman
			// tables. Values are plain ints, limited to 0 to 1 only by the definition.
			get { return Options.Int["context"]; }
			set { Options.Int["context"] = value; }
		}
	}
}
