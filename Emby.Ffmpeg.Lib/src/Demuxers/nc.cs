/*
 * Describes the nc demuxer for an NC camera feed and hands its key, description, extension list
 * and empty option set to DemuxerBase.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	[Serializable]
	public sealed class nc : DemuxerBase
	{
		private const string ConstKey = "nc";
		private const string ConstDescription = "NC camera feed";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
		);

		/// <summary>
		/// The one extension is "v", which differs from the key "nc".
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] {"v"};

		public nc() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
