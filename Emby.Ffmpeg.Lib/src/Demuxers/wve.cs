/*
 * Registers a demuxer keyed wve with no extensions and no options, handing its constant key and
 * description to DemuxerBase.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// wve demuxer.
    /// </summary>
    [Serializable]
    public sealed class wve : DemuxerBase
    {
        private const string ConstKey = "wve";

        private const string ConstDescription = "Psion 3 audio";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="wve"/> class.
        /// </summary>
        public wve()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is empty, so no typed option properties are declared. Every instance
        /// passes this one static collection to the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
