/*
 * Describes an image encoder with slice threading, three little-endian pixel formats and three
 * options: compression, pixel type and gamma. The static constructor builds the option definitions
 * before any instance is created. The typed properties store values in the instance's Options
 * under the same names as the definitions, converting the enums to and from their integer form.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	[System.Serializable]
	public sealed class exr
		: VideoEncoderBase
	{
		/// <summary>
		/// Members take the implicit values 0 to 3, which must match the numbers in the compression
		/// definition because the property casts the stored int directly to this enum.
		/// </summary>
		public enum compressionEnum
		{
			[Description("None")]
			none,
			[Description("RLE")]
			rle,
			[Description("ZIP1")]
			zip1,
			[Description("ZIP16")]
			zip16
		}

		/// <summary>
		/// Explicit values 1 and 2 match the entries of the format definition and its bounds of 1
		/// and 2.
		/// </summary>
		public enum formatEnum
		{
			[Description("The half value")]
			half = 1,
			[Description("The float value")]
			@float = 2
		}

		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
		private const string ConstKey = "exr";
		private const string ConstDescription = "OpenEXR image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.SliceThreads | GeneralCaps.None;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
		private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
		private static readonly PixelFormat[] ConstPixelFormats = {
			new PixelFormat(ColorFormats.gbrpf16, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.grayf16, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.gbrapf16, Endian.LittleEndian)
		};

		public exr() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
			ConstPixelFormats, OptionDefinitions) { }

		public static OptionDefCollection OptionDefinitions { get; }

		[Description("Set compression type")]
		[DefaultValue((int)0)]
		public compressionEnum? compression { get => (compressionEnum?)Options.Int["compression"]; set => Options.Int["compression"] = (int?)value; }

		[Description("Set pixel type")]
		[DefaultValue((int)2)]
		public formatEnum? format { get => (formatEnum?)Options.Int["format"]; set => Options.Int["format"] = (int?)value; }

		[Description("Set gamma")]
		[DefaultValue((int)1)]
		public float? gamma { get => Options.Float["gamma"]; set => Options.Float["gamma"] = value; }

		static exr()
		{
			OptionDefCollection opts = new OptionDefCollection();
			opts.Add(new OptionDefEnum("compression", "set compression type", 0, ConstFlags1, 0, 3, null, new EnumValueCollection
			{
				{ 0, "none", "none", ConstFlags1 },
				{ 1, "rle", "RLE", ConstFlags1 },
				{ 2, "zip1", "ZIP1", ConstFlags1 },
				{ 3, "zip16", "ZIP16", ConstFlags1 },
			}));
			// The bounds of 1 and 2 leave out 0, and the default of 2 selects the float pixel
			// type.
			opts.Add(new OptionDefEnum("format", "set pixel type", 2, ConstFlags1, 1, 2, null, new EnumValueCollection
			{
				{ 1, "half", null, ConstFlags1 },
				{ 2, "float", null, ConstFlags1 },
			}));
			// Gamma is bounded between 0.001 and float.MaxValue, which keeps it positive, and
			// defaults to 1.
			opts.Add(new OptionDefFloat("gamma", "set gamma", 1, ConstFlags1, 0.001, float.MaxValue));
			OptionDefinitions = opts;
		}
	}
}
