using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'cavsvideo' with description 'raw Chinese AVS (Audio Video Standard)'.
	/// </summary>
	[Serializable]
	public sealed class cavsvideo: DemuxerBase
	{
		/// <summary>
		/// Every option in this type takes this flag, so all of them apply only when decoding
		/// input.
		/// </summary>
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"cavsvideo";
		const string ConstDescription					=	"raw Chinese AVS (Audio Video Standard)";
		static readonly string[] ConstExtensions		=	new string[]{"avs"} ;

		/// <summary>
		/// All instances share the one static OptionDefinitions collection handed to the base.
		/// </summary>
		public cavsvideo():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefVideoRate(
				"framerate",
				"",
				null,
				ConstFlags1
			),
			new OptionDefInt(
				"raw_packet_size",
				"",
				1024,
				ConstFlags1,
				1,
				int.MaxValue
			)
		};

		/// <summary>
		/// Gets / Sets the framerate.
		/// </summary>
		[Description("The framerate")]
		[DefaultValue(null)]
		public Rational? framerate
		{
			// The lookup key is nameof(framerate), so renaming this property breaks the match with
			// the "framerate" definition. The default is null.
			get => Options.VideoRate[nameof(framerate)];

			set => Options.VideoRate[nameof(framerate)] = value;
		}

		/// <summary>
		/// Gets / Sets the raw_packet_size.
		/// </summary>
		[Description("The raw_packet_size")]
		[DefaultValue(1024)]
		public int? raw_packet_size
		{
			// The key must equal "raw_packet_size". The definition allows 1 to int.MaxValue, with
			// 1024 as the default.
			get => Options.Int[nameof(raw_packet_size)];

			set => Options.Int[nameof(raw_packet_size)] = value;
		}
	}
}
