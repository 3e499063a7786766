using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'cdg' with description 'CD Graphics'.
	/// </summary>
	[Serializable]
	public sealed class cdg: DemuxerBase
	{
		const string ConstKey					=	"cdg";
		const string ConstDescription					=	"CD Graphics";
		static readonly string[] ConstExtensions		=	new string[]{"cdg"} ;

		/// <summary>
		/// No options are defined, so only the key, the description and the single "cdg" extension
		/// reach the base.
		/// </summary>
		public cdg():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			
		};

	}
}
