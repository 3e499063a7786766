/*
 * Registers a demuxer keyed xmv that claims the xmv extension and defines no options; the
 * constructor forwards these constants to DemuxerBase.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// xmv demuxer.
    /// </summary>
    [Serializable]
    public sealed class xmv : DemuxerBase
    {
        private const string ConstKey = "xmv";

        private const string ConstDescription = "Microsoft XMV";

        /// <summary>
        /// This is a separate literal rather than ConstKey, so renaming the key leaves the
        /// extension unchanged.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] {
          "xmv"
        };


        /// <summary>
        /// Instantiates a new instance of the <see cref="xmv"/> class.
        /// </summary>
        public xmv()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is empty, so no typed option properties exist. Every instance passes
        /// this same static collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
