/*
 * Describes the MD STUDIO audio demuxer with no options of its own. The constructor gives
 * DemuxerBase the key "aea", a description, the single extension "aea" and a shared, empty
 * option-definition collection.
 */
using Emby.Ffmpeg.Lib.Demuxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
 
 
 
 using static Emby.Ffmpeg.Lib.Demuxers.adx;
 using static Emby.Ffmpeg.Lib.Demuxers.aiff;
 using static Emby.Ffmpeg.Lib.Demuxers.aix;
 using static Emby.Ffmpeg.Lib.Demuxers.alaw;
 using static Emby.Ffmpeg.Lib.Demuxers.alias_pix;
 using static Emby.Ffmpeg.Lib.Demuxers.alp;
 using static Emby.Ffmpeg.Lib.Demuxers.amr;
 using static Emby.Ffmpeg.Lib.Demuxers.amrnb;
 using static Emby.Ffmpeg.Lib.Demuxers.amrwb;
 using static Emby.Ffmpeg.Lib.Demuxers.anm;
 using static Emby.Ffmpeg.Lib.Demuxers.apc;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>MD STUDIO audio</para>
    /// </summary>
 

    [Serializable]
    public sealed class aea : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "aea";
        private const string ConstDescription = "MD STUDIO audio";
        /// <summary>
        /// There is one extension, and it matches the key. All instances pass this same static
        /// array.
        /// </summary>
        static readonly string[] ConstExtensions = new[] { "aea" }; 
 
        /// <summary>
        /// The constructor only forwards fixed static values, so every instance is configured
        /// identically.
        /// </summary>
        public aea()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection stays empty and is shared by all instances. Static initialization
        /// guarantees it exists before the first constructor call passes it to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
