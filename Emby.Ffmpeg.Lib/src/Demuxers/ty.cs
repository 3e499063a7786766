/*
 * Gives DemuxerBase the key and description for the TiVo TY demuxer, with two extensions and no
 * options.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///TiVo TY Stream
    ///</summary>
    [Serializable()]
    public sealed class ty : DemuxerBase
    {
        private const string ConstKey = "ty";
        private const string ConstDescription = "TiVo TY Stream";
        /// <summary>
        /// The plus sign in "ty+" is part of the extension string, kept beside plain "ty".
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{"ty", "ty+"};
        public ty(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {};

    }
}
