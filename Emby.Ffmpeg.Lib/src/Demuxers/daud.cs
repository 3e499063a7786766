using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'daud' with description 'D-Cinema audio'.
	/// </summary>
	[Serializable]
	public sealed class daud: DemuxerBase
	{
		const string ConstKey					=	"daud";
		const string ConstDescription					=	"D-Cinema audio";
		/// <summary>
		/// Two extensions, "302" and "daud", map here. With no options defined, only the key,
		/// description and extensions reach the base.
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{"302", "daud"} ;

		public daud():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			
		};

	}
}
