/*
 * Describes the AFC demuxer, which has no options of its own. Each instance forwards the key
 * "afc", its description, a one-entry extension list and one static, empty option-definition
 * collection to DemuxerBase.
 */
using Emby.Ffmpeg.Lib.Demuxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
 
 
 using static Emby.Ffmpeg.Lib.Demuxers.adx;
 using static Emby.Ffmpeg.Lib.Demuxers.aea;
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
    /// <para>AFC</para>
    /// </summary>
 

    [Serializable]
    public sealed class afc : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "afc";
        private const string ConstDescription = "AFC";
        /// <summary>
        /// The only extension registered is "afc". The static array is shared across instances
        /// rather than built per object.
        /// </summary>
        static readonly string[] ConstExtensions = new[] { "afc" }; 
 
        /// <summary>
        /// All arguments are static members, so construction adds no per-instance state beyond what
        /// the base stores.
        /// </summary>
        public afc()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is empty and shared. Since nothing adds to it, the demuxer has no
        /// settable options here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
