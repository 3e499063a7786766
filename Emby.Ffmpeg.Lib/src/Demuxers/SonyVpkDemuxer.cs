/*
 * Registers FFmpeg's vpk input format. The constructor passes the key, the description, a one-item
 * extension list and an empty option table to DemuxerBase, and the class exposes no option
 * properties.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class SonyVpkDemuxer : DemuxerBase
    {
        private const string ConstKey = "vpk";

        private const string ConstDescription = "Sony PS2 VPK";

        /// <summary>
        /// The extension is written without a leading dot and happens to equal the key.
        /// </summary>
        private static readonly string[] ConstExtensions = { "vpk" };

        #region Public Constructors

        public SonyVpkDemuxer()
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
