/*
 * Describes the ogg demuxer, handing DemuxerBase its key, description, one extension and an empty
 * option collection; it has no option properties.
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
	public sealed class ogg : DemuxerBase
	{
		private const string ConstKey = "ogg";
		private const string ConstDescription = "Ogg";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
		);

		/// <summary>
		/// The one extension, "ogg", equals the key text.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] { "ogg"};

		public ogg() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
