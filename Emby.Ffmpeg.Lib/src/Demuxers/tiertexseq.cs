/*
 * Supplies DemuxerBase with the key and description for the Tiertex Limited SEQ demuxer, with
 * neither file extensions nor options.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///Tiertex Limited SEQ
    ///</summary>
    [Serializable()]
    public sealed class tiertexseq : DemuxerBase
    {
        private const string ConstKey = "tiertexseq";
        private const string ConstDescription = "Tiertex Limited SEQ";
        private static readonly string[] ConstExtensions = new string[]{};
        public tiertexseq(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// Empty table, so the base gets no option definitions and the class adds no properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
