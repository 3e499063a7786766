/*
 * Builds the pictor_pipe demuxer from a fixed key, a description, no file extensions and a static
 * table of five decoding options, all given to DemuxerBase. The public properties read and write
 * the inherited Options collection through its Int, VideoRate, String, ImageSize and Bool views.
 * Each view is indexed by the same key as the matching definition, so the properties and the table
 * describe the same stored values.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// piped pictor sequence (pictor_pipe)
    /// </summary>
    [Serializable]
    public sealed class pictor_pipe : DemuxerBase
    {
        #region Constant Fields

        /// <summary>
        /// Every definition in OptionDefinitions uses this decoding-only flag.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstDescription = "piped pictor sequence";

        private const string ConstKey = "pictor_pipe";

        /// <summary>
        /// This empty array means no extension is mapped to pictor_pipe.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] {};

        #endregion

        /// <summary>
        /// Base construction relies on OptionDefinitions already being initialized, which static
        /// initialization ensures before this constructor runs.
        /// </summary>
        public pictor_pipe()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Only the frame_size entry carries numeric bounds, 0 to int.MaxValue; the other entries
        /// give just a default, null or false.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
            new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
            new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
            new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1)
        };

        [Description("Force frame size in bytes")]
        [DefaultValue(0)]
        public int? frame_size
        {
            // This reads the integer entry under "frame_size"; the nullable int allows a caller to
            // hold null there as well.
            get => this.Options.Int["frame_size"];
            set => this.Options.Int["frame_size"] = value;
        }

        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => this.Options.VideoRate["framerate"];
            set => this.Options.VideoRate["framerate"] = value;
        }

        [Description("Set video pixel format")]
        public string pixel_format
        {
            // The String view holds the pixel format name as it is given, with no check against a
            // list of formats.
            get => this.Options.String["pixel_format"];
            set => this.Options.String["pixel_format"] = value;
        }

        [Description("Set video size")]
        public Size? video_size
        {
            get => this.Options.ImageSize["video_size"];
            set => this.Options.ImageSize["video_size"] = value;
        }

        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? loop
        {
            get => this.Options.Bool["loop"];
            set => this.Options.Bool["loop"] = value;
        }
    }
}
