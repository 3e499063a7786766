/*
 * Registers FFmpeg's vmd input format. The constructor hands the key, the description, an empty
 * extension list and an empty option table to DemuxerBase, so there are no typed option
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
    public sealed class SierraVmdDemuxer : DemuxerBase
    {
        private const string ConstKey = "vmd";

        private const string ConstDescription = "Sierra VMD";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public SierraVmdDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// No entries here, so instances have nothing to configure beyond what the base class
        /// provides.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion Public Properties
    }
}
