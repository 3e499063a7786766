/*
 * Defines the demuxer keyed "pjs" for PJS subtitle files. The constructor passes this key, the
 * description, the one extension "pjs" and an empty option collection to DemuxerBase, so the
 * demuxer has no settable options.
 */
#pragma warning disable 1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	[Serializable]
	public sealed class pjs : DemuxerBase
	{
		#region Constructors

		public pjs()
			: base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		#endregion

		#region Fields

		private const string ConstKey = "pjs";
		private const string ConstDescription = "PJS (Phoenix Japanimation Society) subtitles";
		private static readonly string[] ConstExtensions = {"pjs"};
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		#endregion
	}
}
