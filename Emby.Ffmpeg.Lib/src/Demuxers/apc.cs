/*
 * Describes the CRYO APC demuxer, which has no options and no extensions. The constructor forwards
 * the key "apc", a description, an empty extension array and a shared, empty option-definition
 * collection to DemuxerBase. The Enums region is empty.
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
 using static Emby.Ffmpeg.Lib.Demuxers.aix;
 using static Emby.Ffmpeg.Lib.Demuxers.alaw;
 using static Emby.Ffmpeg.Lib.Demuxers.alias_pix;
 using static Emby.Ffmpeg.Lib.Demuxers.alp;
 using static Emby.Ffmpeg.Lib.Demuxers.amr;
 using static Emby.Ffmpeg.Lib.Demuxers.amrnb;
 using static Emby.Ffmpeg.Lib.Demuxers.amrwb;
 using static Emby.Ffmpeg.Lib.Demuxers.anm;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>CRYO APC</para>
    /// </summary>
 

    [Serializable]
    public sealed class apc : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "apc";
        private const string ConstDescription = "CRYO APC";
        /// <summary>
        /// The base receives an empty array here rather than null.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        /// <summary>
        /// Every argument is a static member, so all instances are built the same way.
        /// </summary>
        public apc()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This static collection is never filled and is ready before any instance constructor
        /// reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
        
        #region Enums
        #endregion
         
    }
}
