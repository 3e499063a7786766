/*
 * Registers a demuxer under the key rpl with an empty extension list, so it names no file
 * extensions, and with no options. The constructor passes these constants and the shared, empty
 * definitions to DemuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Common;
    using Model.Features.Muxers;
    using System;
    using Model.Enums;
    using Model.Options.Collections;
    
    
    [Serializable()]
    public sealed class rpl : DemuxerBase
    {
        #pragma warning disable 709, 1591
        private const string ConstKey = "rpl";
        private const string ConstDescription = "RPL / ARMovie";
        private static readonly string[] ConstExtensions = new string[] {};
        #pragma warning restore 709, 1591
        public rpl() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
