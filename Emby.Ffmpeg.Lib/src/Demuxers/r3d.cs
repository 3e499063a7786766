/*
 * Defines the demuxer keyed "r3d" for REDCODE R3D input. The constructor passes DemuxerBase the
 * key, the description, an empty extensions array and an empty option collection.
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
	public sealed class r3d : DemuxerBase
	{
		#region Constructors

		public r3d()
			: base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		#endregion

		#region Fields

		private const string ConstKey = "r3d";
		private const string ConstDescription = "REDCODE R3D";
		private static readonly string[] ConstExtensions = { };
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		#endregion
	}
}
