/*
 * Gives DemuxerBase the key and description for the 8088flex TMV demuxer, with an empty extension
 * list and no options.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///8088flex TMV
    ///</summary>
    [Serializable()]
    public sealed class tmv : DemuxerBase
    {
        private const string ConstKey = "tmv";
        private const string ConstDescription = "8088flex TMV";
        private static readonly string[] ConstExtensions = new string[]{};
        public tmv(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// Empty, so the class exposes no typed options and the base gets no definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
