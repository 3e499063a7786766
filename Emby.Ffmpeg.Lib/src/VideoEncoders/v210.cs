/*
 * Describes an uncompressed 4:2:2 encoder to VideoEncoderBase. It has two accepted pixel formats
 * and an empty option table, so it exposes no tunable properties.
 */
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
	/// Uncompressed 4:2:2 10-bit
	/// </summary>
	[Serializable]
	public sealed class v210
		: VideoEncoderBase
	{
		/// <summary>
		/// No option flags constant is declared, since there are no option definitions to tag with
		/// it.
		/// </summary>
		private const string ConstKey = "v210";
		private const string ConstDescription = "Uncompressed 4:2:2 10-bit";
		/// <summary>
		/// DR1 and FrameThreads are both set, and the frame-threading flag is paired with
		/// ThreadingCaps.Frame.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads | GeneralCaps.DR1;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
		
		private static readonly HardwareDevice[] ConstHwDevices = 
			new HardwareDevice[]{};
		
		/// <summary>
		/// The 10-bit format is given as little-endian, while 8-bit yuv422p uses
		/// Endian.Unspecified.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = 
			new PixelFormat[]{new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified)};

		public v210() : 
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
		};

    }
}
