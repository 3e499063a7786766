/*
 * Describes the raw HEVC demuxer to the base with its key, description, three extensions and two
 * decoding options. The framerate and raw_packet_size properties read and write those options by
 * name through the inherited Options store.
 */
using System;

using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using AV = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
using OD = Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class hevc : DemuxerBase
    {
        #region Constants

        private const AV ConstFlags1 = AV.Decoding;

        private const string ConstKey = "hevc";
        private const string ConstDescription = "raw HEVC video";

        #endregion

        #region Properties

        #region Extensions
        /// <summary>
        /// ConstKey supplies "hevc", which is listed with "h265" and "265".
        /// </summary>
        private static readonly string[] ConstExtensions =
        {
            ConstKey,
            "h265",
            "265"
        };
        #endregion

        /// <summary>
        /// raw_packet_size defaults to 1024 within a range of 1 to int.MaxValue, so a size of zero
        /// lies outside the declared range. framerate has no default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OD.OptionDefVideoRate("framerate", "", default, ConstFlags1),
            new OD.OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue),
        };
        #endregion

        public hevc() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #region Option Access Properties

        [global::System.ComponentModel.Description ("The framerate")]
        [global::System.ComponentModel.DefaultValue (default (string))]
        public global::Emby.Media.Model.Types.Rational? framerate { get { return Options.VideoRate["framerate"]; } set { Options.VideoRate["framerate"] = value; } }

        /// <summary>
        /// The property and its definition are linked only by the "raw_packet_size" string, so
        /// renaming one requires renaming the other.
        /// </summary>
        [global::System.ComponentModel.Description ("The raw_packet_size")]
        [global::System.ComponentModel.DefaultValue (1024)]
        public int? raw_packet_size { get { return Options.Int["raw_packet_size"]; } set { Options.Int["raw_packet_size"] = value; } }

        #endregion
    }
}
