/*
 * Defines the "adf" demuxer and its three decoding options: linespeed, video_size and framerate.
 * Each option is declared once in OptionDefinitions and exposed again as a typed property whose
 * getter and setter go through the inherited Options store under the same key string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class ArtworxDataDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "adf";
        private const string ConstDescription = "Artworx Data Format";
        /// <summary>
        /// Built from ConstKey, so the only extension is adf.
        /// </summary>
        private static readonly string[] ConstExtensions = {ConstKey};

        public ArtworxDataDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static, so one definition set is shared by all instances and passed to the base
        /// constructor. Its key strings must match the strings the properties below use, or a
        /// property would address an option that was never defined.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("linespeed", "set simulated line speed (bytes per second)", 6000, ConstFlags1, 1,
                int.MaxValue),
            new OptionDefImageSize("video_size", "set video size, such as 640x480 or hd720.", null, ConstFlags1),
            new OptionDefVideoRate("framerate", "set framerate (frames per second)", null, ConstFlags1)
        };

        [Description("Set simulated line speed (bytes per second)")]
        [DefaultValue(6000)]
        public int? linespeed
        {
            get => Options.Int["linespeed"];
            set => Options.Int["linespeed"] = value;
        }

        [Description("Set video size, such as 640x480 or hd720.")]
        public Size? video_size
        {
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        [Description("Set framerate (frames per second)")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }
    }
}
