using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'dcstr' with description 'Sega DC STR'.
	/// </summary>
	[Serializable]
	public sealed class dcstr: DemuxerBase
	{
		const string ConstKey					=	"dcstr";
		const string ConstDescription					=	"Sega DC STR";
		/// <summary>
		/// "str" is the only extension. With an empty definition collection, this type supplies
		/// only the key, description and extension.
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{"str"} ;

		public dcstr():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			
		};

	}
}
