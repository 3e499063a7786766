/*
 * Describes FFmpeg's raw vc1 input format. The constructor passes the key, the description, an
 * extension list and the static option table to DemuxerBase. The two properties map onto the
 * inherited Options store under the keys declared in that table.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class Vc1Demuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "vc1";

        private const string ConstDescription = "raw VC-1";

        /// <summary>
        /// Reuses the key, so the lone extension is "vc1".
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey };

        #region Public Constructors

        public Vc1Demuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVideoRate("framerate", "", null, ConstFlags1),
            new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
        };

        /// <summary>
        /// DefaultValue only documents the default for reflection-based tools; it does not set the
        /// stored value.
        /// </summary>
        [Description("The framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size
        {
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }

        #endregion Public Properties
    }
}
