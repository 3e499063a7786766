/*
 * Describes a demuxer for a piped sequence of TIFF images, with the same five decoding options as
 * the other piped image formats. Key, description, an empty extension list and the static option
 * table go to DemuxerBase. Each property maps to an entry in the base's Options store through an
 * identical name string, so names must stay in step.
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
    ///piped tiff sequence
    ///</summary>
    [Serializable()]
    public sealed class tiff_pipe : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "tiff_pipe";
        private const string ConstDescription = "piped tiff sequence";
        /// <summary>
        /// No extensions are declared, so the base receives an empty list for this key.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{};
        /// <summary>
        /// The static OptionDefinitions initializer has already run by the time any instance is
        /// constructed, so the base receives a populated table, and that same object is shared
        /// across instances.
        /// </summary>
        public tiff_pipe(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// frame_size defaults to 0 within a 0 to int.MaxValue range. framerate, pixel_format and
        /// video_size default to null. loop defaults to false and carries the string form "False"
        /// next to it. The properties' [DefaultValue] attributes are metadata and do not apply
        /// these defaults.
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
