/*
 * Describes the piped EXR sequence demuxer and its five decoding options, passing the key, the
 * description, an empty extension list and the option definitions to DemuxerBase. Each typed
 * property is a view over the inherited Options store. It uses the sub-collection that matches the
 * definition's type (Int, VideoRate, String, ImageSize or Bool) and the same name string. Renaming
 * an option therefore means changing the definition and both accessors together.
 */
using System.Drawing;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class exr_pipe : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "exr_pipe";
        private const string ConstDescription = "piped exr sequence";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public exr_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
                new OptionDefInt("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
                new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
                new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
                new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1),
        };
        [Description("Force frame size in bytes")]
        [DefaultValue(0)]
        public int? frame_size
        {
            get { return Options.Int["frame_size"]; }
            set { Options.Int["frame_size"] = value; }
        }
        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get { return Options.VideoRate["framerate"]; }
            set { Options.VideoRate["framerate"] = value; }
        }
        /// <summary>
        /// Unlike framerate, whose null default is stated explicitly, pixel_format and video_size
        /// carry no DefaultValue attribute.
        /// </summary>
        [Description("Set video pixel format")]
        public string pixel_format
        {
            get { return Options.String["pixel_format"]; }
            set { Options.String["pixel_format"] = value; }
        }
        [Description("Set video size")]
        public Size? video_size
        {
            get { return Options.ImageSize["video_size"]; }
            set { Options.ImageSize["video_size"] = value; }
        }
        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? loop
        {
            get { return Options.Bool["loop"]; }
            set { Options.Bool["loop"] = value; }
        }
    }
}
