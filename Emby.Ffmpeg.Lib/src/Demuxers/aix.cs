/*
 * Describes the CRI AIX demuxer, which has no options of its own. The constructor passes
 * DemuxerBase the key "aix", a description, the single extension "aix" and a shared
 * option-definition collection that stays empty.
 */
using Emby.Ffmpeg.Lib.Demuxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
 
 
 using static Emby.Ffmpeg.Lib.Demuxers.adx;
 using static Emby.Ffmpeg.Lib.Demuxers.aea;
 using static Emby.Ffmpeg.Lib.Demuxers.afc;
 using static Emby.Ffmpeg.Lib.Demuxers.aiff;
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
    /// <para>CRI AIX</para>
    /// </summary>
 

    [Serializable]
    public sealed class aix : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "aix";
        private const string ConstDescription = "CRI AIX";
        /// <summary>
        /// There is one extension, "aix". The array is static, so the same instance reaches the
        /// base each time.
        /// </summary>
        static readonly string[] ConstExtensions = new[] { "aix" }; 
 
        /// <summary>
        /// Construction only forwards fixed static data, so instances differ only in whatever state
        /// the base class itself holds.
        /// </summary>
        public aix()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is empty and static. With no definitions, the demuxer offers no options
        /// to set.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
