using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'data' with description 'raw data'.
	/// </summary>
	[Serializable]
	public sealed class data: DemuxerBase
	{
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"data";
		const string ConstDescription					=	"raw data";
		/// <summary>
		/// No extensions are listed, so no file suffix is tied to this format.
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{} ;

		public data():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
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
		/// Gets / Sets the raw_packet_size.
		/// </summary>
		[Description("The raw_packet_size")]
		[DefaultValue(1024)]
		public int? raw_packet_size
		{
			// Bound by name to "raw_packet_size". The range is 1 to int.MaxValue with a default of
			// 1024, the same limits as cavsvideo's option of that name.
			get => Options.Int[nameof(raw_packet_size)];

			set => Options.Int[nameof(raw_packet_size)] = value;
		}
	}
}
