/*
 * Describes an image encoder to the shared encoder base: a fixed key and description, no general
 * or threading capabilities, no hardware devices, a list of accepted pixel formats and an empty
 * option set. The constructor passes these static values to the base, so every instance is
 * described identically.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	[System.Serializable]
	public sealed class dpx
		: VideoEncoderBase
	{
		private const string ConstKey = "dpx";
		private const string ConstDescription = "DPX (Digital Picture Exchange) image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
		/// <summary>
		/// Each entry pairs a color format with a byte order; gray16, bgr0 and the gbrap formats
		/// are listed once per endianness, while the remaining entries leave the order unspecified.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = {
			new PixelFormat(ColorFormats.gbrp, Endian.Unspecified)
			, new PixelFormat(ColorFormats.rgb48, Endian.Unspecified)
			, new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified)
			, new PixelFormat(ColorFormats.yuv444p10, Endian.Unspecified)
			, new PixelFormat(ColorFormats.gray16, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.gray16, Endian.BigEndian)
			, new PixelFormat(ColorFormats.bgr0, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.bgr0, Endian.BigEndian)
			, new PixelFormat(ColorFormats.gbrap10, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.gbrap10, Endian.BigEndian)
			, new PixelFormat(ColorFormats.gbrap12, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.gbrap12, Endian.BigEndian)
			, new PixelFormat(ColorFormats.gbrap16, Endian.LittleEndian)
			, new PixelFormat(ColorFormats.gbrap16, Endian.BigEndian)
		};

		public dpx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
			ConstPixelFormats, OptionDefinitions) { }

		/// <summary>
		/// Empty because no options are defined; type initialization runs before any instance
		/// constructor, so the base receives this collection rather than null.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
