using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Cryo HNM v4 demuxer.
	/// Defined in file: ./libavformat/hnm.c.
	/// </summary>
	[Serializable]
	public sealed class hnm : DemuxerBase
	{
		/// <summary>
		/// The base class receives this key as the format name. The option collection is empty, so
		/// the class exposes no settable properties.
		/// </summary>
		private const string ConstKey = "hnm";
		private const string ConstDescription = "Cryo HNM v4";
		private static readonly string[] ConstExtensions = new string[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="hnm"/> class.
		/// </summary>
		public hnm() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
