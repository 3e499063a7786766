/*
 * Describes the tele-typewriter text demuxer. The key, description, eight text-file extensions and
 * a table of three decoding options go to DemuxerBase. The chars_per_frame, video_size and
 * framerate properties each read and write the base's Options store under the name string used in
 * the table.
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
    ///Tele-typewriter
    ///</summary>
    [Serializable()]
    public sealed class tty : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "tty";
        private const string ConstDescription = "Tele-typewriter";
        /// <summary>
        /// Eight extensions, each given without a leading dot, associate these text file types with
        /// this key through the base constructor.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{"ans", "art", "asc", "diz", "ice", "nfo", "txt", "vt"};
        public tty(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// chars_per_frame defaults to 6000 with a lower bound of 1. video_size and framerate
        /// default to null. Only video_size has help text, and it is also the only one of the three
        /// properties without a [DefaultValue] attribute.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefInt("chars_per_frame", "", 6000, AvOptionFlags.Decoding, 1, int.MaxValue),
			new OptionDefImageSize("video_size", "A string describing frame size, such as 640x480 or hd720.", null, AvOptionFlags.Decoding),
			new OptionDefVideoRate("framerate", "", null, AvOptionFlags.Decoding)};

///<summary><para>(6000)</para>The chars_per_frame</summary>
[Description(@"The chars_per_frame")]
[DefaultValue(6000)]
public int? chars_per_frame { get => Options.Int["chars_per_frame"]; set => Options.Int["chars_per_frame"] = value; }

///<summary><para>(null)</para>A string describing frame size, such as 640x480 or hd720.</summary>
[Description(@"A string describing frame size, such as 640x480 or hd720.")]
public Size? video_size { get => Options.ImageSize["video_size"]; set => Options.ImageSize["video_size"] = value; }

///<summary><para>(null)</para>The framerate</summary>
[Description(@"The framerate")]
[DefaultValue(null)]
public Rational? framerate { get => Options.VideoRate["framerate"]; set => Options.VideoRate["framerate"] = value; }
    }
}
