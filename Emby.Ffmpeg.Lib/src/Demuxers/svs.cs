/*
 * Passes a constant key, description and the single extension "svs" to DemuxerBase, and defines no
 * options of its own.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///Square SVS
    ///</summary>
    [Serializable()]
    public sealed class svs : DemuxerBase
    {
        private const string ConstKey = "svs";
        private const string ConstDescription = "Square SVS";
        private static readonly string[] ConstExtensions = new string[]{"svs"};
        public svs(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// An empty table, so the class exposes no typed option properties and the base receives no
        /// definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
