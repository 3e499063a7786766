/*
 * Describes the LEGO Racers ALP demuxer, which has no options and no extensions. The constructor
 * gives DemuxerBase the key "alp", a description, an empty extension array and a static, empty
 * option-definition collection. The Enums region holds no members.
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
    /// <para>LEGO Racers ALP</para>
    /// </summary>
 

    [Serializable]
    public sealed class alp : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "alp";
        private const string ConstDescription = "LEGO Racers ALP";
        /// <summary>
        /// No extensions are listed, so the base receives a zero-length array, not null.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        /// <summary>
        /// Every argument is static, so all instances are configured identically.
        /// </summary>
        public alp()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is empty and shared by all instances. It is initialized before the
        /// instance constructor passes it on.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
        
        #region Enums
        #endregion
         
    }
}
