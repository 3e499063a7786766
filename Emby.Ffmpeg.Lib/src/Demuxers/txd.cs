/*
 * Passes DemuxerBase the key and description for the Renderware TeXture Dictionary demuxer, with
 * an empty extension list and no options.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///Renderware TeXture Dictionary
    ///</summary>
    [Serializable()]
    public sealed class txd : DemuxerBase
    {
        private const string ConstKey = "txd";
        private const string ConstDescription = "Renderware TeXture Dictionary";
        private static readonly string[] ConstExtensions = new string[]{};
        public txd(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// Empty, so the class defines no option properties and the base gets an empty table.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
