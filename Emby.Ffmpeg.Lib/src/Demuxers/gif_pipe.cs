/*
 * Describes a demuxer for piped GIF sequences by passing its key, description, file extensions and
 * option definitions to DemuxerBase. Each typed accessor reads and writes the inherited Options
 * store under the same string key as its definition, so a key renamed in one place must be renamed
 * in the other. The static definitions collection is built before any instance exists, so every
 * constructor call hands the base the same, already filled collection.
 */
using System;

using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using AV = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
using OD = Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class gif_pipe : DemuxerBase
    {
        #region Constants

        /// <summary>
        /// All five option definitions share this one flag, so each option is marked as a decoding
        /// option.
        /// </summary>
        private const AV ConstFlags1 = AV.Decoding;

        private const string ConstKey = "gif_pipe";
        private const string ConstDescription = "piped gif sequence";

        #endregion

        #region Properties

        #region Extensions
        /// <summary>
        /// The array is empty, so this demuxer declares no file extensions of its own.
        /// </summary>
        private static readonly string[] ConstExtensions =
        {
        };
        #endregion

        /// <summary>
        /// The framerate, pixel_format and video_size options have no concrete default, so they
        /// stay unset unless a caller assigns them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OD.OptionDefInt("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
            new OD.OptionDefVideoRate("framerate", "set the video framerate", default, ConstFlags1),
            new OD.OptionDefString("pixel_format", "set video pixel format", default, ConstFlags1),
            new OD.OptionDefImageSize("video_size", "set video size", default, ConstFlags1),
            new OD.OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1),
        };
        #endregion

        /// <summary>
        /// Every instance shares the static OptionDefinitions object rather than receiving its own
        /// copy.
        /// </summary>
        public gif_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #region Option Access Properties

        /// <summary>
        /// The definition allows 0 through int.MaxValue, and the DefaultValue of 0 matches the
        /// definition's default.
        /// </summary>
        [global::System.ComponentModel.Description ("Force frame size in bytes")]
        [global::System.ComponentModel.DefaultValue (0)]
        public int? frame_size { get { return Options.Int["frame_size"]; } set { Options.Int["frame_size"] = value; } }

        /// <summary>
        /// The null string default mirrors the empty default of the framerate definition.
        /// </summary>
        [global::System.ComponentModel.Description ("Set the video framerate")]
        [global::System.ComponentModel.DefaultValue (default (string))]
        public global::Emby.Media.Model.Types.Rational? framerate { get { return Options.VideoRate["framerate"]; } set { Options.VideoRate["framerate"] = value; } }

        /// <summary>
        /// Unlike the other accessors, pixel_format and video_size carry no DefaultValue attribute
        /// because their definitions have none.
        /// </summary>
        [global::System.ComponentModel.Description ("Set video pixel format")]
        public string pixel_format { get { return Options.String["pixel_format"]; } set { Options.String["pixel_format"] = value; } }

        /// <summary>
        /// The value is stored through the ImageSize collection as a System.Drawing.Size.
        /// </summary>
        [global::System.ComponentModel.Description ("Set video size")]
        public global::System.Drawing.Size? video_size { get { return Options.ImageSize["video_size"]; } set { Options.ImageSize["video_size"] = value; } }

        /// <summary>
        /// The definition's default is false, also given as the string "False", which this
        /// attribute matches.
        /// </summary>
        [global::System.ComponentModel.Description ("Force loop over input file sequence")]
        [global::System.ComponentModel.DefaultValue (false)]
        public bool? loop { get { return Options.Bool["loop"]; } set { Options.Bool["loop"] = value; } }

        #endregion
    }
}
