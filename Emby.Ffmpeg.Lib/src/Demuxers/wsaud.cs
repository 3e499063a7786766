/*
 * Registers a demuxer keyed wsaud with no extensions and no options; the constructor passes its
 * constant key, description and empty tables to DemuxerBase.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// wsaud demuxer.
    /// </summary>
    [Serializable]
    public sealed class wsaud : DemuxerBase
    {
        private const string ConstKey = "wsaud";

        private const string ConstDescription = "Westwood Studios audio";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="wsaud"/> class.
        /// </summary>
        public wsaud()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is empty, so the class exposes no typed option properties. The same
        /// static instance goes to every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
