/*
 * Registers FFmpeg's vc1test input format. The constructor passes the key, the description, one
 * extension and an empty option table to DemuxerBase, so the class has no option properties.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "Part of the FFmpeg API")]
    public sealed class vc1test : DemuxerBase
    {
        private const string ConstKey = "vc1test";

        private const string ConstDescription = "VC-1 test bitstream";

        /// <summary>
        /// "rcv" is the only extension and shares no text with the key.
        /// </summary>
        private static readonly string[] ConstExtensions = { "rcv" };

        #region Public Constructors

        public vc1test()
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
