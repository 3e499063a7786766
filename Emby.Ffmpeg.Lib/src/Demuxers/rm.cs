/*
 * Registers a demuxer under the key rm with an empty extension list, so it names no file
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
    public sealed class rm : DemuxerBase
    {
        #pragma warning disable 709, 1591
        private const string ConstKey = "rm";
        private const string ConstDescription = "RealMedia";
        private static readonly string[] ConstExtensions = new string[] {};
        #pragma warning restore 709, 1591
        public rm() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
