/*
 * Describes a video encoder that accepts a single pixel format, yuv410p, and offers one enum
 * option for motion estimation. The constructor hands the static OptionDefinitions table to
 * VideoEncoderBase, and the motion_est property stores its choice in the instance's Options under
 * the key that the table defines.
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
	/// Sorenson Vector Quantizer 1 / Sorenson Video 1 / SVQ1
	/// </summary>
	[Serializable]
	public sealed class svq1
		: VideoEncoderBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		private const string ConstKey = "svq1";
		private const string ConstDescription = "Sorenson Vector Quantizer 1 / Sorenson Video 1 / SVQ1";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		
		private static readonly HardwareDevice[] ConstHwDevices = 
		new HardwareDevice[]{};
		
		/// <summary>
		/// yuv410p is the only accepted format, so any other input must be converted to it first.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = 
		new PixelFormat[]{new PixelFormat(ColorFormats.yuv410p, Endian.Unspecified)};
		

		public svq1() : 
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
			new OptionDefEnum("motion-est", "Motion estimation algorithm", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
			{
				{ 0, "zero", null,  ConstFlags1},
				{ 1, "epzs", null,  ConstFlags1},
				{ 2, "xone", null,  ConstFlags1}
			})
		};

		/// <summary>
		/// The default of 1 is epzs, which matches the default given in the option definition.
		/// </summary>
		[System.ComponentModel.Description("Motion estimation algorithm")]
		[System.ComponentModel.DefaultValue(1)]
		public motion_estEnum? motion_est
		{
			// The option key is "motion-est" with a hyphen, while the property is named
			// motion_est. The table and both accessors use the hyphenated key, so changing one
			// side alone breaks the link. The cast checks no range: a stored number outside 0 to 2
			// comes back as an unnamed motion_estEnum value, and null stays null.
			get => (motion_estEnum?)Options.Int["motion-est"];
			// The enum's numeric code is stored as it is, so the enum values must equal the codes
			// in the EnumValueCollection.
			set => Options.Int["motion-est"] = (int?)value;
		}

		#region auto generated
		/// <summary>
		/// "Motion estimation algorithm"
		/// </summary>
		public enum motion_estEnum
		{
			/// <summary>
			/// The zero value
			/// </summary>
			[System.ComponentModel.Description("The zero value")]
			zero = 0,
			/// <summary>
			/// The epzs value
			/// </summary>
			[System.ComponentModel.Description("The epzs value")]
			epzs = 1,
			/// <summary>
			/// The xone value
			/// </summary>
			[System.ComponentModel.Description("The xone value")]
			xone = 2,
		}
		#endregion
	}
}
