/*
 * Describes an image encoder that accepts seventeen pixel formats and exposes two options: an
 * image resolution and a compression choice. The constructor passes the static OptionDefinitions
 * table to VideoEncoderBase. Each property reads and writes the instance's Options under the key
 * that the table defines, so the names must match on both sides. The compression choice is kept as
 * an integer code and mapped to compression_algoEnum by a cast.
 */
#nullable enable

using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	/// <summary>
	/// Auto Generated
	/// TIFF image
	/// </summary>
	[Serializable]
	public sealed class tiff
		: VideoEncoderBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		private const string ConstKey = "tiff";
		private const string ConstDescription = "TIFF image";
		/// <summary>
		/// Frame threading is declared in both the general caps and the threading caps.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
		
		private static readonly HardwareDevice[] ConstHwDevices = 
		new HardwareDevice[]{};
		
		/// <summary>
		/// The 16-bit formats rgb48, rgba64, gray16 and ya16 are listed only as little-endian.
		/// Every other format uses Endian.Unspecified.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = 
		new PixelFormat[]{new PixelFormat(ColorFormats.rgb24, Endian.Unspecified), new PixelFormat(ColorFormats.rgb48, Endian.LittleEndian), new PixelFormat(ColorFormats.pal8, Endian.Unspecified), new PixelFormat(ColorFormats.rgba, Endian.Unspecified), new PixelFormat(ColorFormats.rgba64, Endian.LittleEndian), new PixelFormat(ColorFormats.gray, Endian.Unspecified), new PixelFormat(ColorFormats.ya8, Endian.Unspecified), new PixelFormat(ColorFormats.gray16, Endian.LittleEndian), new PixelFormat(ColorFormats.ya16, Endian.LittleEndian), new PixelFormat(ColorFormats.monob, Endian.Unspecified), new PixelFormat(ColorFormats.monow, Endian.Unspecified), new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv440p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv410p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv411p, Endian.Unspecified)};
		

		public tiff() : 
			base(ConstKey, 
				ConstDescription,  
				ConstGeneralCaps,
				ConstThreadingCaps,
				ConstHwDevices,
				ConstPixelFormats,
				OptionDefinitions)
		{ }

		/// <summary>
		/// The options for this encoder
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefInt("dpi", "set the image resolution (in dpi)", 72, ConstFlags1, 1, 65536),
			new OptionDefEnum("compression_algo", "", 32773, ConstFlags1, 1, 32946, null, new EnumValueCollection
			{
				{ 32773, "packbits", null,  ConstFlags1},
				{ 1, "raw", null,  ConstFlags1},
				{ 5, "lzw", null,  ConstFlags1},
				{ 32946, "deflate", null,  ConstFlags1}
			})
		};

		[System.ComponentModel.Description("Set the image resolution (in dpi)")]
		[System.ComponentModel.DefaultValue(72)]
		public int? dpi
		{
			// dpi ranges from 1 to 65536 and defaults to 72.
			get => Options.Int["dpi"];
			set => Options.Int["dpi"] = value;
		}

		#region auto generated
		/// <summary>
		/// "The compression_algo"
		/// </summary>
		public enum compression_algoEnum
		{
			/// <summary>
			/// The packbits value
			/// </summary>
			[System.ComponentModel.Description("The packbits value")]
			packbits = 32773,
			/// <summary>
			/// The raw value
			/// </summary>
			[System.ComponentModel.Description("The raw value")]
			raw = 1,
			/// <summary>
			/// The lzw value
			/// </summary>
			[System.ComponentModel.Description("The lzw value")]
			lzw = 5,
			/// <summary>
			/// The deflate value
			/// </summary>
			[System.ComponentModel.Description("The deflate value")]
			deflate = 32946,
		}
		#endregion

		[System.ComponentModel.Description("The compression_algo")]
		[System.ComponentModel.DefaultValue(32773)]
		public compression_algoEnum? compression_algo
		{
			// The cast checks no range. The definition allows any code from 1 to 32946, but only
			// 1, 5, 32773 and 32946 have names, so a stored 2, for example, comes back as an
			// unnamed compression_algoEnum value, and null stays null. The default of 32773 reads
			// back as packbits.
			get => (compression_algoEnum?)Options.Int["compression_algo"];
			// The enum's numeric code is stored as it is, so each enum value must stay equal to
			// its code in the EnumValueCollection.
			set => Options.Int["compression_algo"] = (int?)value;
		}

    }
}
