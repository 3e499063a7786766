/*
 * Describes the nuv demuxer for NuppelVideo, giving DemuxerBase its key, description, an empty
 * extension list and an empty option collection.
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
	public sealed class nuv : DemuxerBase
	{
		private const string ConstKey = "nuv";
		private const string ConstDescription = "NuppelVideo";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
		);

		/// <summary>
		/// No extensions are listed; the array is empty rather than null.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] { };

		public nuv() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
