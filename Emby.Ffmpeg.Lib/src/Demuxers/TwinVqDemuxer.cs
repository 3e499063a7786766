/*
 * Registers FFmpeg's vqf input format. The constructor passes the key, the description, three
 * extensions and an empty option table to DemuxerBase, so the class has no option properties.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class TwinVqDemuxer : DemuxerBase
    {
        private const string ConstKey = "vqf";

        private const string ConstDescription = "Nippon Telegraph and Telephone Corporation (NTT) TwinVQ";

        /// <summary>
        /// Three extensions map to this one format, all written without leading dots.
        /// </summary>
        private static readonly string[] ConstExtensions = { "vqf", "vql", "vqe" };

        #region Public Constructors

        public TwinVqDemuxer()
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
