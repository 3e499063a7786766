/*
 * Registers a demuxer under the key redspark with the rsd extension, which the rsd demuxer also
 * lists, and no options. The constructor hands these constants and the shared, empty definitions
 * collection to DemuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Common;
    using Model.Features.Muxers;
    using System;
    using Model.Enums;
    using Model.Options.Collections;
    
    
    [Serializable()]
    public sealed class redspark : DemuxerBase
    {
        #pragma warning disable 709, 1591
        private const string ConstKey = "redspark";
        private const string ConstDescription = "RedSpark";
        private static readonly string[] ConstExtensions = new string[] {"rsd"};
        #pragma warning restore 709, 1591
        public redspark() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
