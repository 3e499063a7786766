using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'cine' with description 'Phantom Cine'.
	/// </summary>
	[Serializable]
	public sealed class cine: DemuxerBase
	{
		const string ConstKey					=	"cine";
		const string ConstDescription					=	"Phantom Cine";
		/// <summary>
		/// With an empty extension list and no option definitions, only the key and description
		/// identify this format.
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{} ;

		public cine():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			
		};

	}
}
