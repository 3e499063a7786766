/*
 * Registers a demuxer under the key rso with the matching rso extension and no options of its own.
 * The constructor passes these constants and the shared, empty definitions collection to
 * DemuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Common;
    using Model.Features.Muxers;
    using System;
    using Model.Enums;
    using Model.Options.Collections;
    
    
    [Serializable()]
    public sealed class rso : DemuxerBase
    {
        #pragma warning disable 709, 1591
        private const string ConstKey = "rso";
        private const string ConstDescription = "Lego Mindstorms RSO";
        private static readonly string[] ConstExtensions = new string[] {"rso"};
        #pragma warning restore 709, 1591
        public rso() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
