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
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.FFERDtvEsncX;
		private const string ConstKey = "tiff";
		private const string ConstDescription = "TIFF image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
		
		private static readonly HardwareDevice[] ConstHwDevices = 
		new HardwareDevice[]{};
		
		private static readonly PixelFormat[] ConstPixelFormats = 
		new PixelFormat[]{new PixelFormat(ColorFormats.RGB24, Endian.Native), new PixelFormat(ColorFormats.RGB48LE, Endian.Little), new PixelFormat(ColorFormats.PAL8, Endian.Native), new PixelFormat(ColorFormats.RGBA, Endian.Native), new PixelFormat(ColorFormats.RGBA64LE, Endian.Little), new PixelFormat(ColorFormats.GRAY8, Endian.Native), new PixelFormat(ColorFormats.YA8, Endian.Native), new PixelFormat(ColorFormats.GRAY16LE, Endian.Little), new PixelFormat(ColorFormats.YA16LE, Endian.Little), new PixelFormat(ColorFormats.MONOBLACK, Endian.Native), new PixelFormat(ColorFormats.MONOWHITE, Endian.Native), new PixelFormat(ColorFormats.YUV420P, Endian.Native), new PixelFormat(ColorFormats.YUV422P, Endian.Native), new PixelFormat(ColorFormats.YUV440P, Endian.Native), new PixelFormat(ColorFormats.YUV444P, Endian.Native), new PixelFormat(ColorFormats.YUV410P, Endian.Native), new PixelFormat(ColorFormats.YUV411P, Endian.Native)};
		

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
			get => (compression_algoEnum?)Options.Int["compression_algo"];
			set => Options.Int["compression_algo"] = (int?)value;
		}

    }
}
