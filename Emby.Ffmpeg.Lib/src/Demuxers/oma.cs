/*
 * Describes the oma demuxer for Sony OpenMG audio, passing its key, description, three extensions
 * and no option definitions to DemuxerBase.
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
	public sealed class oma : DemuxerBase
	{
		private const string ConstKey = "oma";
		private const string ConstDescription = "Sony OpenMG audio";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
		);

		/// <summary>
		/// Three extensions, "oma", "omg" and "aa3", in that order; only the first equals the key.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] {"oma","omg","aa3"};

		public oma() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
