/*
 * Describes the libtheora Theora encoder to the shared base class. Its key, description, delay
 * capability, lack of threading, empty hardware list and three 8-bit planar YUV input formats are
 * passed at construction, together with an empty option collection, so it exposes no
 * encoder-specific options.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	using System;
	using Emby.Ffmpeg.Model.Enums;
	using Emby.Ffmpeg.Model.Features.Encoders;
	using Emby.Ffmpeg.Model.Options.Collections;
	using Emby.Media.Model.Enums;
	using Emby.Media.Model.Types;

	/// <summary>The lib theora video encoder.</summary>
	[Serializable]
	public sealed class libtheora : VideoEncoderBase
	{
		private const string ConstKey = "libtheora";
		private const string ConstDescription = "libtheora Theora";
		/// <summary>
		/// Reports the delay capability and no threading support.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
		{
		};

		/// <summary>
		/// Only yuv420p, yuv422p and yuv444p are accepted; all three are 8-bit planar layouts, so
		/// none needs a byte order.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
		{
			new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
			new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
		};

		/// <summary>The option definitions.</summary>
		public static OptionDefCollection OptionDefinitions { get; }
			= new OptionDefCollection();

		/// <summary>Initializes a new instance of the <see cref="libtheora"/> class.</summary>
		public libtheora()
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
	}
}
