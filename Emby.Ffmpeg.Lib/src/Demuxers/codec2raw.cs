using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'codec2raw' with description 'raw codec2 demuxer'.
	/// </summary>
	[Serializable]
	public sealed class codec2raw: DemuxerBase
	{
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"codec2raw";
		const string ConstDescription					=	"raw codec2 demuxer";
		static readonly string[] ConstExtensions		=	new string[]{} ;

		/// <summary>
		/// Enumeration constants for enum 'mode'.
		/// </summary>
		/// <remarks>
		/// Codec2 mode [mandatory]
		/// </remarks>
		public enum modeEnum
		{
			/// <summary>
			/// 3200
			/// </summary>
			[Description("3200")]
			Bitrate3200 = 0,

			/// <summary>
			/// 2400
			/// </summary>
			[Description("2400")]
			Bitrate2400 = 1,

			/// <summary>
			/// 1600
			/// </summary>
			[Description("1600")]
			Bitrate1600 = 2,

			/// <summary>
			/// 1400
			/// </summary>
			[Description("1400")]
			Bitrate1400 = 3,

			/// <summary>
			/// 1300
			/// </summary>
			[Description("1300")]
			Bitrate1300 = 4,

			/// <summary>
			/// 1200
			/// </summary>
			[Description("1200")]
			Bitrate1200 = 5,

			/// <summary>
			/// 700
			/// </summary>
			[Description("700")]
			Bitrate700 = 6,

			/// <summary>
			/// 700B
			/// </summary>
			[Description("700B")]
			Bitrate700B = 7,

			/// <summary>
			/// 700C
			/// </summary>
			[Description("700C")]
			Bitrate700C = 8
		}
		/// <summary>
		/// The definition's default mode is -1, which no modeEnum member matches; the description
		/// calls the mode mandatory, so one of 0 to 8 must be chosen.
		/// </summary>
		public codec2raw():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefEnum(
				"mode",
				"codec2 mode [mandatory]",
				-1,
				ConstFlags1,
				-1,
				8,
				null,
				new EnumValueCollection() {
					{ 0, "3200", "3200", ConstFlags1 },
					{ 1, "2400", "2400", ConstFlags1 },
					{ 2, "1600", "1600", ConstFlags1 },
					{ 3, "1400", "1400", ConstFlags1 },
					{ 4, "1300", "1300", ConstFlags1 },
					{ 5, "1200", "1200", ConstFlags1 },
					{ 6, "700", "700", ConstFlags1 },
					{ 7, "700B", "700B", ConstFlags1 },
					{ 8, "700C", "700C", ConstFlags1 }
				}
			),
			new OptionDefInt(
				"frames_per_packet",
				"Number of frames to read at a time. Higher = faster decoding, lower granularity",
				1,
				ConstFlags1,
				1,
				int.MaxValue
			)
		};

		/// <summary>
		/// Gets / Sets the mode.
		/// </summary>
		[Description("Codec2 mode [mandatory]")]
		[DefaultValue(-1)]
		public modeEnum? mode
		{
			// The mode is stored as a plain int under "mode", and the cast keeps only the number.
			// Each modeEnum value (0 to 8) must therefore match its number in the definition's
			// value list.
			get => (modeEnum?)Options.Int[nameof(mode)];

			// A null value passes through the cast as a null int.
			set => Options.Int[nameof(mode)] = (int?)value;
		}

		/// <summary>
		/// Gets / Sets the frames_per_packet.
		/// </summary>
		[Description("Number of frames to read at a time. Higher = faster decoding, lower granularity")]
		[DefaultValue(1)]
		public int? frames_per_packet
		{
			// Same limits as codec2: 1 to int.MaxValue, default 1, with more frames per packet
			// trading granularity for speed.
			get => Options.Int[nameof(frames_per_packet)];

			set => Options.Int[nameof(frames_per_packet)] = value;
		}
	}
}
