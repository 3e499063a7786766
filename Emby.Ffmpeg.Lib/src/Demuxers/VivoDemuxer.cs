/*
 * Registers FFmpeg's vivo input format. The constructor passes the key, the description, one
 * extension and an empty option table to DemuxerBase, so nothing is configurable here.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class VivoDemuxer : DemuxerBase
    {
        private const string ConstKey = "vivo";

        private const string ConstDescription = "Vivo";

        /// <summary>
        /// The extension "viv" differs from the key "vivo", so matching by extension and matching
        /// by key use different strings.
        /// </summary>
        private static readonly string[] ConstExtensions = { "viv" };

        #region Public Constructors

        public VivoDemuxer()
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
