/*
 * Describes a demuxer for a piped sequence of SVG images. A constant key, description and empty
 * extension list, plus a static table of five decoding options, are handed to DemuxerBase when an
 * instance is built. Each typed property below reads and writes the base's Options store under the
 * same name string as its table entry, so a renamed option must change in both places.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///piped svg sequence
    ///</summary>
    [Serializable()]
    public sealed class svg_pipe : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "svg_pipe";
        private const string ConstDescription = "piped svg sequence";
        /// <summary>
        /// Empty, so the base receives no file extensions for this format.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{};
        /// <summary>
        /// OptionDefinitions is a static auto-property whose initializer runs before any instance
        /// constructor, so the table passed here is already built, and every instance receives that
        /// same collection object.
        /// </summary>
        public svg_pipe(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// Entries give name, help text, default and flags, plus a range for the integer.
        /// frame_size defaults to 0 and its declared range excludes negatives. The [DefaultValue]
        /// attributes below are only metadata and set nothing.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefInt("frame_size", "force frame size in bytes", 0, AvOptionFlags.Decoding, 0, int.MaxValue),
			new OptionDefVideoRate("framerate", "set the video framerate", null, AvOptionFlags.Decoding),
			new OptionDefString("pixel_format", "set video pixel format", null, AvOptionFlags.Decoding),
			new OptionDefImageSize("video_size", "set video size", null, AvOptionFlags.Decoding),
			new OptionDefBool("loop", "force loop over input file sequence", false, "False", AvOptionFlags.Decoding)};

///<summary><para>(0)</para>force frame size in bytes</summary>
[Description(@"Force frame size in bytes")]
[DefaultValue(0)]
public int? frame_size { get => Options.Int["frame_size"]; set => Options.Int["frame_size"] = value; }

///<summary><para>(null)</para>set the video framerate</summary>
[Description(@"Set the video framerate")]
[DefaultValue(null)]
public Rational? framerate { get => Options.VideoRate["framerate"]; set => Options.VideoRate["framerate"] = value; }

///<summary><para>(null)</para>set video pixel format</summary>
[Description(@"Set video pixel format")]
public string pixel_format { get => Options.String["pixel_format"]; set => Options.String["pixel_format"] = value; }

///<summary><para>(null)</para>set video size</summary>
[Description(@"Set video size")]
public Size? video_size { get => Options.ImageSize["video_size"]; set => Options.ImageSize["video_size"] = value; }

///<summary><para>(False)</para>force loop over input file sequence</summary>
[Description(@"Force loop over input file sequence")]
[DefaultValue(false)]
public bool? loop { get => Options.Bool["loop"]; set => Options.Bool["loop"] = value; }
    }
}
