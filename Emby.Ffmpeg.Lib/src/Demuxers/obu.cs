/*
 * Describes the obu demuxer for AV1 low overhead OBU streams. It has one framerate option, whose
 * definition has an empty help text and whose property reads and writes it by name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	[Serializable]
	public sealed class obu : DemuxerBase
	{
		private const string ConstKey = "obu";
		private const string ConstDescription = "AV1 low overhead OBU";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
			new OptionDefVideoRate("framerate", "", decodingArguments: ExportDecoding));
		[Description("""The framerate""")]
		[DefaultValue(null)]
		public Rational? framerate { get => Options.VideoRate["framerate"]; set => Options.VideoRate["framerate"] = value; }

		/// <summary>
		/// The array reuses ConstKey, so the one extension is "obu" and changes whenever the key
		/// changes.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] {ConstKey};

		public obu() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
