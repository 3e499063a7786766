/*
 * Passes DemuxerBase a constant key and description for the THP demuxer, with an empty extension
 * list and an empty option table.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///THP
    ///</summary>
    [Serializable()]
    public sealed class thp : DemuxerBase
    {
        private const string ConstKey = "thp";
        private const string ConstDescription = "THP";
        private static readonly string[] ConstExtensions = new string[]{};
        /// <summary>
        /// Has no options, so the static table given to the base is empty and no typed properties
        /// follow.
        /// </summary>
        public thp(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
