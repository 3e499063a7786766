using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// ifv IP Camera Video demuxer
	/// Defined in file: ./libavformat/ifv.c
	/// </summary>
	[Serializable]
	public sealed class ifv : DemuxerBase
	{
		private const string ConstKey = "ifv";
		private const string ConstDescription = "IFV CCTV DVR";
		/// <summary>
		/// The extension is a literal that happens to equal the key, so renaming the key leaves it
		/// unchanged; idf instead reuses ConstKey.
		/// </summary>
		private static readonly string[] ConstExtensions = { "ifv" };

		/// <summary>
		/// Initializes a new instance of the <see cref="ifv"/> class.
		/// </summary>
		public ifv() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
