using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	/// <summary>
	/// Encoder descriptor with no private options; it accepts only the pixel formats listed below
	/// and has no threading support.
	/// </summary>
	[System.Serializable]
	public sealed class dpx
		: VideoEncoderBase
	{
		private const string ConstKey = "dpx";
		private const string ConstDescription = "DPX (Digital Picture Exchange) image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.SOFTWARE_OUTFMT;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.NONE;
		private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
		/// <summary>
		/// Formats that carry a byte order are listed once per endianness, little then big; the
		/// others use native order.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = {
			new PixelFormat(ColorFormats.AV_PIX_FMT_GBRP, Endian.NATIVE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_RGB48BE, Endian.NATIVE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_YUV444P, Endian.NATIVE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_YUV444P10LE, Endian.NATIVE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GRAY16, Endian.LITTLE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GRAY16, Endian.BIG)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_BGR0, Endian.LITTLE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_BGR0, Endian.BIG)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GBRAP10, Endian.LITTLE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GBRAP10, Endian.BIG)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GBRAP12, Endian.LITTLE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GBRAP12, Endian.BIG)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GBRAP16, Endian.LITTLE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_GBRAP16, Endian.BIG)
		};

		public dpx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
			ConstPixelFormats, OptionDefinitions) { }

		/// <summary>
		/// Empty because this encoder defines no private options. The static initializer runs
		/// before any instance constructor, so the base never receives null.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
