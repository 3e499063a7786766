/*
 * Registers FFmpeg's wc3movie input format. The constructor passes the key, the description, an
 * empty extension list and an empty option table to DemuxerBase, so nothing is configurable.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class wc3movie : DemuxerBase
    {
        private const string ConstKey = "wc3movie";

        private const string ConstDescription = "Wing Commander III movie";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public wc3movie()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// No entries, so the class adds nothing beyond its key and description.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion Public Properties
    }
}
