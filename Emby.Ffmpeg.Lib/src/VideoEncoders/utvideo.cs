/*
 * Describes the Ut Video encoder to the shared encoder base: its key, description, frame-threading
 * capability, an empty hardware-device list, five accepted pixel formats and a single "pred"
 * option. The constructor hands these static values to VideoEncoderBase. The typed pred property
 * reads and writes the inherited Options.Int store under the same "pred" key that the option
 * definition declares.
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
	/// Ut Video
	/// </summary>
	[Serializable]
	public sealed class utvideo
		: VideoEncoderBase
	{
		/// <summary>
		/// Shared by the option and all four of its enum values, so each is marked as an encoding,
		/// video-only parameter.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		private const string ConstKey = "utvideo";
		private const string ConstDescription = "Ut Video";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
		
		/// <summary>
		/// Empty, so no hardware devices are passed to the base.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = 
		new HardwareDevice[]{};
		
		private static readonly PixelFormat[] ConstPixelFormats = 
		new PixelFormat[]{new PixelFormat(ColorFormats.gbrp, Endian.Unspecified), new PixelFormat(ColorFormats.gbrap, Endian.Unspecified), new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified)};
		

		/// <summary>
		/// Static fields and the OptionDefinitions initializer run before any instance constructor,
		/// so every argument is already set here.
		/// </summary>
		public utvideo() : 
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
			new OptionDefEnum("pred", "Prediction method", 1, ConstFlags1, 0, 3, null, new EnumValueCollection
			{
				{ 0, "none", null,  ConstFlags1},
				{ 1, "left", null,  ConstFlags1},
				{ 2, "gradient", null,  ConstFlags1},
				{ 3, "median", null,  ConstFlags1}
			})
		};

		/// <summary>
		/// Default 1 matches the definition's default, which is "left"; the allowed range is 0 to
		/// 3.
		/// </summary>
		[System.ComponentModel.Description("Prediction method")]
		[System.ComponentModel.DefaultValue(1)]
		public predEnum? pred
		{
			// A null stored value maps to null, and an integer such as 2 maps to gradient.
			get => (predEnum?)Options.Int["pred"];
			// Setting null stores null, and median is stored as 3.
			set => Options.Int["pred"] = (int?)value;
		}

		#region auto generated
		/// <summary>
		/// "Prediction method"
		/// </summary>
		public enum predEnum
		{
			/// <summary>
			/// The none value
			/// </summary>
			[System.ComponentModel.Description("The none value")]
			none = 0,
			/// <summary>
			/// The left value
			/// </summary>
			[System.ComponentModel.Description("The left value")]
			left = 1,
			/// <summary>
			/// The gradient value
			/// </summary>
			[System.ComponentModel.Description("The gradient value")]
			gradient = 2,
			/// <summary>
			/// The median value
			/// </summary>
			[System.ComponentModel.Description("The median value")]
			median = 3,
		}
		#endregion
	}
}
