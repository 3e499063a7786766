/*
 * Describes a video encoder that allows slice threading, accepts three planar YUV formats and has
 * one tunable option. The static constructor builds the option definition before any instance
 * exists. The typed quant_deadzone property then reads and writes the value stored under the same
 * name in the instance's Options, so the property key and the definition name must stay identical.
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
	public sealed class dvvideo
		: VideoEncoderBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
		private const string ConstKey = "dvvideo";
		private const string ConstDescription = "DV (Digital Video)";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.SliceThreads | GeneralCaps.None;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.None;
		private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
		private static readonly PixelFormat[] ConstPixelFormats = {
			new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified)
			, new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified)
			, new PixelFormat(ColorFormats.yuv411p, Endian.Unspecified)
		};

		public dvvideo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
			ConstPixelFormats, OptionDefinitions) { }

		public static OptionDefCollection OptionDefinitions { get; }

		[Description("Quantizer dead zone")]
		[DefaultValue((int)7)]
		public int? quant_deadzone { get => Options.Int["quant_deadzone"]; set => Options.Int["quant_deadzone"] = value; }

		static dvvideo()
		{
			OptionDefCollection opts = new OptionDefCollection();
			// Default 7 with bounds 0 and 1024, matching the DefaultValue attribute on the
			// quant_deadzone property.
			opts.Add(new OptionDefInt("quant_deadzone", "Quantizer dead zone", 7, ConstFlags1, 0, 1024));
			OptionDefinitions = opts;
		}
	}
}
