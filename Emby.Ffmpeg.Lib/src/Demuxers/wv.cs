/*
 * Registers a demuxer keyed wv with an empty extension list and no options; the constructor
 * forwards these constants to DemuxerBase.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// wv demuxer.
    /// </summary>
    [Serializable]
    public sealed class wv : DemuxerBase
    {
        private const string ConstKey = "wv";

        private const string ConstDescription = "WavPack";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="wv"/> class.
        /// </summary>
        public wv()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is empty, so no option properties exist. The same static instance is
        /// shared across all instances by the base constructor call.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
