/*
 * Hands DemuxerBase a constant key and description for the SWF demuxer, with no file extensions
 * and no options.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///SWF (ShockWave Flash)
    ///</summary>
    [Serializable()]
    public sealed class swf : DemuxerBase
    {
        private const string ConstKey = "swf";
        private const string ConstDescription = "SWF (ShockWave Flash)";
        /// <summary>
        /// Empty, so no extension is associated with this key through the base constructor.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{};
        public swf(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
