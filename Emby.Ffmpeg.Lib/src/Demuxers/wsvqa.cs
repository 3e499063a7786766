/*
 * Registers a demuxer keyed wsvqa that has no extensions and no options; only the key and
 * description set it apart when they are passed to DemuxerBase.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// wsvqa demuxer.
    /// </summary>
    [Serializable]
    public sealed class wsvqa : DemuxerBase
    {
        private const string ConstKey = "wsvqa";

        private const string ConstDescription = "Westwood Studios VQA";

        private static readonly string[] ConstExtensions = Array.Empty<string>();


        /// <summary>
        /// Instantiates a new instance of the <see cref="wsvqa"/> class.
        /// </summary>
        public wsvqa()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is empty, so no option properties are declared. The one static instance
        /// is handed to the base constructor for every object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}

#pragma warning restore CS1591
