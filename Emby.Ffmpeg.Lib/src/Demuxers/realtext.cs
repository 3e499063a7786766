/*
 * Registers a subtitle demuxer under the key realtext with the rt extension and no options of its
 * own. The constructor passes these constants and the shared, empty definitions collection to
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
    public sealed class realtext : DemuxerBase
    {
        #pragma warning disable 709, 1591
        private const string ConstKey = "realtext";
        private const string ConstDescription = "RealText subtitle format";
        private static readonly string[] ConstExtensions = new string[] {"rt"};
        #pragma warning restore 709, 1591
        public realtext() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// The property initializer runs before any instance exists, so every instance shares this
        /// one empty collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
