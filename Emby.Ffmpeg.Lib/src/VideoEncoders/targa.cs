/*
 * Describes an image encoder to VideoEncoderBase: a key, a description, no capability flags, no
 * hardware devices, five accepted pixel formats and a single rle option. The rle property stores
 * its value in the instance's Options under the key that the option table defines.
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
	/// Truevision Targa image
	/// </summary>
	[Serializable]
	public sealed class targa
		: VideoEncoderBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		private const string ConstKey = "targa";
		private const string ConstDescription = "Truevision Targa image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		
		private static readonly HardwareDevice[] ConstHwDevices = 
		new HardwareDevice[]{};
		
		/// <summary>
		/// rgb555 is the only entry with a byte order, and it is accepted only as little-endian.
		/// The other four formats use Endian.Unspecified.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = 
		new PixelFormat[]{new PixelFormat(ColorFormats.bgr24, Endian.Unspecified), new PixelFormat(ColorFormats.bgra, Endian.Unspecified), new PixelFormat(ColorFormats.rgb555, Endian.LittleEndian), new PixelFormat(ColorFormats.gray, Endian.Unspecified), new PixelFormat(ColorFormats.pal8, Endian.Unspecified)};
		

		public targa() : 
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
			new OptionDefInt("rle", "Use run-length compression", 1, ConstFlags1, 0, 1)
		};

		[System.ComponentModel.Description("Use run-length compression")]
		[System.ComponentModel.DefaultValue(1)]
		public int? rle
		{
			// rle takes 0 or 1 and defaults to 1, so compression stays on unless it is set to 0.
			get => Options.Int["rle"];
			set => Options.Int["rle"] = value;
		}

    }
}
