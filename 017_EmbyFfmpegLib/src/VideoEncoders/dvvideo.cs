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
	public sealed class dvvideo
		: VideoEncoderBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VIDEO_PARAM | AvOptionFlags.ENCODING_PARAM;
		private const string ConstKey = "dvvideo";
		private const string ConstDescription = "DV (Digital Video)";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.MULTI_SLICE_THREADING | GeneralCaps.SOFTWARE_OUTFMT;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.SLICE_THREADS | ThreadingCaps.MANUAL_THREADS;
		private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
		/// <summary>
		/// Only planar YUV 4:2:2, 4:2:0 and 4:1:1 are accepted.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = {
			new PixelFormat(ColorFormats.AV_PIX_FMT_YUV422P, Endian.NATIVE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_YUV420P, Endian.NATIVE)
			, new PixelFormat(ColorFormats.AV_PIX_FMT_YUV411P, Endian.NATIVE)
		};

		public dvvideo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
			ConstPixelFormats, OptionDefinitions) { }

		/// <summary>
		/// The static constructor fills this before the first instance is built, so the base
		/// constructor always receives the populated set.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; }

		/// <summary>
		/// The default of 7 must stay equal to the default in the definition below. The valid range
		/// is 0 to 1024.
		/// </summary>
		[Description("Quantizer dead zone")]
		[DefaultValue((int)7)]
		public int? quant_deadzone { get => Options.Int["quant_deadzone"]; set => Options.Int["quant_deadzone"] = value; }

		static dvvideo()
		{
			OptionDefCollection opts = new OptionDefCollection();
			opts.Add(new OptionDefInt("quant_deadzone", "Quantizer dead zone", 7, ConstFlags1, 0, 1024));
			OptionDefinitions = opts;
		}
	}
}
