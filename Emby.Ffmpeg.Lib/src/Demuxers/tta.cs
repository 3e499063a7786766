/*
 * Passes DemuxerBase the key, description and the single extension "tta" for the TTA demuxer. No
 * options are defined.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///TTA (True Audio)
    ///</summary>
    [Serializable()]
    public sealed class tta : DemuxerBase
    {
        private const string ConstKey = "tta";
        private const string ConstDescription = "TTA (True Audio)";
        private static readonly string[] ConstExtensions = new string[]{"tta"};
        public tta(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// Empty table, so there are no option properties and the base receives no definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
