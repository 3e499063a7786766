/*
 * Defines the demuxer keyed "qcp". Its constructor forwards the key, the description "QCP", an
 * empty extensions array and an empty option collection to DemuxerBase.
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
	public sealed class qcp : DemuxerBase
	{
		#region Constructors

		public qcp()
			: base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		#endregion

		#region Fields

		private const string ConstKey = "qcp";
		private const string ConstDescription = "QCP";
		private static readonly string[] ConstExtensions = { };
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		#endregion
	}
}
