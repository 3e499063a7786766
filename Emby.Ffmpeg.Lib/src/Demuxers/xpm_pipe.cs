/*
 * Describes a demuxer keyed xpm_pipe with no file extensions and five decoding options, each
 * surfaced as a nullable typed property. The constructor passes the key, description, extensions
 * and static option table to DemuxerBase. Each property reads and writes Options through the
 * indexer for its type, using the same name string as its definition.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// xpm_pipe demuxer.
    /// </summary>
    [Serializable]
    public sealed class xpm_pipe : DemuxerBase
    {
        /// <summary>
        /// This flag is shared by all five definitions, so editing it changes every one of them.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "xpm_pipe";

        private const string ConstDescription = "piped xpm sequence";

        /// <summary>
        /// This array is empty, so the base class receives no extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="xpm_pipe"/> class.
        /// </summary>
        public xpm_pipe()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Created once and passed as the same static instance to every xpm_pipe. The names must
        /// match the key strings used by the properties. frame_size ranges from 0 to int.MaxValue
        /// with default 0, and loop defaults to false, as both a bool and the string False.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("frame_size", @"force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefVideoRate("framerate", @"set the video framerate", null, ConstFlags1),
            new OptionDefString("pixel_format", @"set video pixel format", null, ConstFlags1),
            new OptionDefImageSize("video_size", @"set video size", null, ConstFlags1),
            new OptionDefBool("loop", @"force loop over input file sequence", false, "False", ConstFlags1)
        };

        /// <summary>Gets or sets Force frame size in bytes</summary>
        [Description("Force frame size in bytes")]
        [DefaultValue((int)(0))]
        public int? frame_size
        {
            get => Options.Int["frame_size"];
            set => Options.Int["frame_size"] = value;
        }

        /// <summary>Gets or sets Set the video framerate</summary>
        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        /// <summary>Gets or sets Set video pixel format</summary>
        [Description("Set video pixel format")]
        public string pixel_format
        {
            // Neither this property nor video_size has a DefaultValue attribute, though both
            // definitions default to null.
            get => Options.String["pixel_format"];
            set => Options.String["pixel_format"] = value;
        }

        /// <summary>Gets or sets Set video size</summary>
        [Description("Set video size")]
        public Size? video_size
        {
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        /// <summary>Gets or sets Force loop over input file sequence</summary>
        [Description("Force loop over input file sequence")]
        [DefaultValue((bool)(false))]
        public bool? loop
        {
            // Uses the Bool indexer to match the OptionDefBool entry; the attribute default of
            // false has to be kept equal to the definition by hand.
            get => Options.Bool["loop"];
            set => Options.Bool["loop"] = value;
        }
    }
}

#pragma warning restore CS1591
