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
	/// Metadata for Demuxer 'cdxl' with description 'Commodore CDXL video'.
	/// </summary>
	[Serializable]
	public sealed class cdxl: DemuxerBase
	{
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"cdxl";
		const string ConstDescription					=	"Commodore CDXL video";
		/// <summary>
		/// ConstKey doubles as the first extension, so changing the key also changes the
		/// extensions; today they are "cdxl" and "xl".
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{ConstKey, "xl"} ;

		public cdxl():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefInt(
				"sample_rate",
				"",
				11025,
				ConstFlags1,
				8000,
				int.MaxValue
			),
			new OptionDefVideoRate(
				"frame_rate",
				"",
				null,
				ConstFlags1
			)
		};

		/// <summary>
		/// Gets / Sets the sample_rate.
		/// </summary>
		[Description("The sample_rate")]
		[DefaultValue(11025)]
		public int? sample_rate
		{
			// The key must equal "sample_rate". The definition's range runs from 8000 to
			// int.MaxValue, default 11025, so values below 8000 lie outside it.
			get => Options.Int[nameof(sample_rate)];

			set => Options.Int[nameof(sample_rate)] = value;
		}

		/// <summary>
		/// Gets / Sets the frame_rate.
		/// </summary>
		[Description("The frame_rate")]
		[DefaultValue(null)]
		public Rational? frame_rate
		{
			// The default is null.
			get => Options.VideoRate[nameof(frame_rate)];

			set => Options.VideoRate[nameof(frame_rate)] = value;
		}
	}
}
