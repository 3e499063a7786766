/*
 * Defines the demuxer keyed "pvf" for Portable Voice Format files. The constructor passes
 * DemuxerBase the single extension "pvf" and an empty option collection. The static option
 * collection is not part of an instance's serialized state.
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
	public sealed class pvf : DemuxerBase
	{
		#region Constructors

		public pvf()
			: base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		#endregion

		#region Fields

		private const string ConstKey = "pvf";
		private const string ConstDescription = "PVF (Portable Voice Format)";
		private static readonly string[] ConstExtensions = {"pvf"};
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		#endregion
	}
}
