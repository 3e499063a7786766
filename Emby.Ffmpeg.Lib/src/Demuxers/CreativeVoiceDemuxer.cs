/*
 * Registers FFmpeg's voc input format. The constructor passes the key, the description, an empty
 * extension list and an empty option table to DemuxerBase, so the class adds no properties of its
 * own.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class CreativeVoiceDemuxer : DemuxerBase
    {
        private const string ConstKey = "voc";

        private const string ConstDescription = "Creative Voice";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public CreativeVoiceDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The table is empty because this format exposes no settable options, yet a collection
        /// object is still passed to the base instead of null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion Public Properties
    }
}
