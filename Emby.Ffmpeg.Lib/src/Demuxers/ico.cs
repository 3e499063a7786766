using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Microsoft Windows ICO demuxer.
	/// Defined in file: ./libavformat/icodec.c.
	/// </summary>
	[Serializable]
	public sealed class ico : DemuxerBase
	{
		/// <summary>
		/// The base class receives this key as the format name. With an empty option collection and
		/// no listed extensions, only the key and description identify it.
		/// </summary>
		private const string ConstKey = "ico";
		private const string ConstDescription = "Microsoft Windows ICO";
		private static readonly string[] ConstExtensions = new string[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="ico"/> class.
		/// </summary>
		public ico() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
