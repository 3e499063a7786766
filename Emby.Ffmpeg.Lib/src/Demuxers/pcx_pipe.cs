/*
 * Describes the pcx_pipe demuxer for piped pcx sequences with five options. The static
 * OptionDefinitions collection is initialized once per type and shared by every instance. It goes
 * to DemuxerBase with the key, description and an empty extension list. Each typed property then
 * gets and sets the option through Options under the definition's name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	[Serializable]
	public sealed class pcx_pipe : DemuxerBase
	{
		private const string ConstKey = "pcx_pipe";
		private const string ConstDescription = "piped pcx sequence";

		/// <summary>
		/// All five definitions are tagged ExportDecoding. Their names double as the string keys in
		/// the properties below, so both sides must change together for a property to keep reaching
		/// its definition's entry.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
			new OptionDefInt("frame_size", "force frame size in bytes", 0, decodingArguments: ExportDecoding, min: 0, max: int.MaxValue),
			new OptionDefVideoRate("framerate", "set the video framerate", decodingArguments: ExportDecoding),
			new OptionDefString("pixel_format", "set video pixel format", decodingArguments: ExportDecoding),
			new OptionDefImageSize("video_size", "set video size", decodingArguments: ExportDecoding),
			new OptionDefBool("loop", "force loop over input file sequence", false, decodingArguments: ExportDecoding));
		/// <summary>
		/// frame_size has a default of 0 and a defined range of 0 through int.MaxValue, so any
		/// negative byte count lies outside it.
		/// </summary>
		[Description("""Force frame size in bytes""")]
		[DefaultValue(0)]
		public int? frame_size { get => Options.Int["frame_size"]; set => Options.Int["frame_size"] = value; }
		[Description("""Set the video framerate""")]
		[DefaultValue(null)]
		public Rational? framerate { get => Options.VideoRate["framerate"]; set => Options.VideoRate["framerate"] = value; }
		/// <summary>
		/// No DefaultValue attribute appears on pixel_format or video_size, which corresponds to
		/// definitions created without a default.
		/// </summary>
		[Description("""Set video pixel format""")]
		public string pixel_format { get => Options.String["pixel_format"]; set => Options.String["pixel_format"] = value; }
		[Description("""Set video size""")]
		public Size? video_size { get => Options.ImageSize["video_size"]; set => Options.ImageSize["video_size"] = value; }
		[Description("""Force loop over input file sequence""")]
		[DefaultValue(false)]
		public bool? loop { get => Options.Bool["loop"]; set => Options.Bool["loop"] = value; }

		private static readonly string[] ConstExtensions = new string[] { };

		public pcx_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
