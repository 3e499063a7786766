using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Interchange File Format demuxer.
	/// Defined in file: ./libavformat/iff.c.
	/// </summary>
	[Serializable]
	public sealed class iff : DemuxerBase
	{
		/// <summary>
		/// The base class receives this key as the format name. The option collection is empty, so
		/// the class adds no properties of its own.
		/// </summary>
		private const string ConstKey = "iff";
		private const string ConstDescription = "IFF (Interchange File Format)";
		private static readonly string[] ConstExtensions = new string[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="iff"/> class.
		/// </summary>
		public iff() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
