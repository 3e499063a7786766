/*
 * Registers FFmpeg's vividas input format. The constructor passes the key, the description, an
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
    public sealed class vividas : DemuxerBase
    {
        private const string ConstKey = "vividas";

        private const string ConstDescription = "Vividas VIV";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public vividas()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The table is empty, so instances expose no typed option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion Public Properties
    }
}
