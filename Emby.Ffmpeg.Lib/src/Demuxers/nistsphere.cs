/*
 * Describes the nistsphere demuxer, giving DemuxerBase its key, description, two extensions and an
 * empty option collection; it declares no option properties.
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
	public sealed class nistsphere : DemuxerBase
	{
		private const string ConstKey = "nistsphere";
		private const string ConstDescription = "NIST SPeech HEader REsources";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
		);

		/// <summary>
		/// Two extensions, "nist" and "sph", in that order; neither one equals the key.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[] {"nist","sph"};

		public nistsphere() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
