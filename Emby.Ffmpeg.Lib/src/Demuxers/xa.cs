/*
 * Registers a demuxer keyed xa with no extensions and no options; the constructor forwards the
 * constant key, description and empty tables to DemuxerBase.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// xa demuxer.
    /// </summary>
    [Serializable]
    public sealed class xa : DemuxerBase
    {
        private const string ConstKey = "xa";

        private const string ConstDescription = "Maxis XA";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="xa"/> class.
        /// </summary>
        public xa()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is empty, so the class declares no option properties. The same static
        /// collection is given to the base for every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
