/*
 * Describes a demuxer keyed xbin with no extensions and three decoding options. Each option is
 * exposed as a nullable property that reads and writes Options through the indexer for its type.
 * The constructor passes the key, description, extensions and static option table to DemuxerBase.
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

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// xbin demuxer.
    /// </summary>
    [Serializable]
    public sealed class xbin : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "xbin";

        private const string ConstDescription = "eXtended BINary text (XBIN)";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="xbin"/> class.
        /// </summary>
        public xbin()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// linespeed defaults to 6000 and accepts 1 through int.MaxValue, so 0 is out of range.
        /// video_size and framerate default to null. The names here must match the strings used in
        /// the properties below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("linespeed", @"set simulated line speed (bytes per second)", 6000, ConstFlags1, 1, int.MaxValue),
            new OptionDefImageSize("video_size", @"set video size, such as 640x480 or hd720.", null, ConstFlags1),
            new OptionDefVideoRate("framerate", @"set framerate (frames per second)", null, ConstFlags1)
        };

        /// <summary>Gets or sets Set simulated line speed (bytes per second)</summary>
        [Description("Set simulated line speed (bytes per second)")]
        [DefaultValue((int)(6000))]
        public int? linespeed
        {
            // The DefaultValue of 6000 above duplicates the definition default and must be updated
            // along with it.
            get => Options.Int["linespeed"];
            set => Options.Int["linespeed"] = value;
        }

        /// <summary>Gets or sets Set video size, such as 640x480 or hd720.</summary>
        [Description("Set video size, such as 640x480 or hd720.")]
        public Size? video_size
        {
            // Unlike framerate, this property has no DefaultValue attribute, even though its
            // definition also defaults to null.
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        /// <summary>Gets or sets Set framerate (frames per second)</summary>
        [Description("Set framerate (frames per second)")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }
    }
}

#pragma warning restore CS1591
