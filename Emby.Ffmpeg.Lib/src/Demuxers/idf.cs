using System;
using System.Drawing;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// iCE Draw File demuxer.
	/// Defined in file: ./libavformat/idfdec.c.
	/// </summary>
	[Serializable]
	public sealed class idf : DemuxerBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
		private const string ConstKey = "idf";
		private const string ConstDescription = "iCE Draw File";
		/// <summary>
		/// The extension list reuses ConstKey, so renaming the key also changes the extension that
		/// is matched.
		/// </summary>
		private static readonly string[] ConstExtensions = { ConstKey };

		/// <summary>
		/// Initializes a new instance of the <see cref="idf"/> class.
		/// </summary>
		public idf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefInt("linespeed", "set simulated line speed (bytes per second)", 6000, ConstFlags1, 1, int.MaxValue),
			new OptionDefImageSize("video_size", "set video size, such as 640x480 or hd720.", null, ConstFlags1),
			new OptionDefVideoRate("framerate", "set framerate (frames per second)", null, ConstFlags1),
		};

		/// <summary>
		/// Gets or sets set simulated line speed (bytes per second).
		/// </summary>
		/// <value>The line speed.</value>
		[Description("Set simulated line speed (bytes per second)")]
		[DefaultValue(6000)]
		public int? linespeed
		{
			// The minimum is 1, so zero and negative speeds fall outside the range. At the default
			// 6000 bytes per second, 12000 bytes take 2 seconds of simulated transfer.
			get => Options.Int["linespeed"];
			set => Options.Int["linespeed"] = value;
		}

		/// <summary>
		/// Gets or sets set video size, such as 640x480 or hd720.
		/// </summary>
		/// <value>The size of the video.</value>
		[Description("Set video size, such as 640x480 or hd720.")]
		public Size? video_size
		{
			// There is no DefaultValue attribute here; the definition default is null.
			get => Options.ImageSize["video_size"];
			set => Options.ImageSize["video_size"] = value;
		}

		/// <summary>
		/// Gets or sets set framerate (frames per second).
		/// </summary>
		/// <value>The frame rate.</value>
		[Description("Set framerate (frames per second)")]
		[DefaultValue(null)]
		public Rational? framerate
		{
			// The rate is a Rational, so fractional rates are stored as numerator and denominator.
			// The definition default is null.
			get => Options.VideoRate["framerate"];
			set => Options.VideoRate["framerate"] = value;
		}
	}
}
