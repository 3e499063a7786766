/*
 * Registers FFmpeg's vplayer subtitle input. The constructor passes the key, the description, one
 * extension and an empty option table to DemuxerBase, so there are no option properties.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class vplayer : DemuxerBase
    {
        private const string ConstKey = "vplayer";

        private const string ConstDescription = "VPlayer subtitles";

        /// <summary>
        /// The generic "txt" extension is claimed here, so other formats may list the same
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions = { "txt" };

        #region Public Constructors

        public vplayer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion Public Properties
    }
}
