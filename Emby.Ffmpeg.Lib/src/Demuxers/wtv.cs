/*
 * Registers a demuxer keyed wtv with no extensions and no options, passing its constant key,
 * description and empty tables to DemuxerBase on construction.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// wtv demuxer.
    /// </summary>
    [Serializable]
    public sealed class wtv : DemuxerBase
    {
        private const string ConstKey = "wtv";

        private const string ConstDescription = "Windows Television (WTV)";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="wtv"/> class.
        /// </summary>
        public wtv()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This table is empty, so the class offers no typed option accessors. Every instance
        /// receives the same static collection through the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
