using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// id Cinematic demuxer.
	/// Defined in file: ./libavformat/idcin.c.
	/// </summary>
	[Serializable]
	public sealed class idcin : DemuxerBase
	{
		/// <summary>
		/// The base class receives this key as the format name. The option collection is empty, so
		/// nothing beyond key, description and extensions is configurable.
		/// </summary>
		private const string ConstKey = "idcin";
		private const string ConstDescription = "id Cinematic";
		private static readonly string[] ConstExtensions = new string[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="idcin"/> class.
		/// </summary>
		public idcin() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
