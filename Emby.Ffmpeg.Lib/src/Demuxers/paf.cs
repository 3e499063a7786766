/*
 * Describes the paf demuxer for Amazing Studio Packed Animation Files, giving DemuxerBase its key,
 * description, no extensions and no option definitions.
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
	public sealed class paf : DemuxerBase
	{
		private const string ConstKey = "paf";
		private const string ConstDescription = "Amazing Studio Packed Animation File";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
		);

		/// <summary>
		/// The array is empty, so no file extension is passed for this format.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] { };

		public paf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
