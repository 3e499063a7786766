/*
 * Registers a demuxer under the key rsd with the rsd extension, which the redspark demuxer also
 * lists, and with no options. The constructor passes these constants and the shared, empty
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
    public sealed class rsd : DemuxerBase
    {
        #pragma warning disable 709, 1591
        private const string ConstKey = "rsd";
        private const string ConstDescription = "GameCube RSD";
        private static readonly string[] ConstExtensions = new string[] {"rsd"};
        #pragma warning restore 709, 1591
        public rsd() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
