/*
 * Configures FFmpeg's vbn_pipe input, a piped vbn sequence. The constructor passes the key, the
 * description, an empty extension list and a five-entry option table to DemuxerBase. Each property
 * reads and writes the inherited Options store through the typed indexer that matches its table
 * entry: Int, VideoRate, String, ImageSize or Bool. Property names need not equal keys; LoopInput
 * is stored under "loop".
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class vbn_pipe : DemuxerBase
    {
        #region Private Constant Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "vbn_pipe";

        private const string ConstDescription = "piped vbn sequence";

        private static readonly string[] ConstExtensions = { };

        #endregion Private Constant Fields

        #region Public Constructors

        public vbn_pipe()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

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
            get => Options.Int["frame_size"];
            set => Options.Int["frame_size"] = value;
        }

        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        [Description("Set video pixel format")]
        public string pixel_format
        {
            get => Options.String["pixel_format"];
            set => Options.String["pixel_format"] = value;
        }

        [Description("Set video size")]
        public Size? video_size
        {
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? LoopInput
        {
            get => Options.Bool["loop"];
            set => Options.Bool["loop"] = value;
        }

        #endregion Public Properties
    }
}
