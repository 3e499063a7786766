/*
 * Describes the Deluxe Paint Animation demuxer with no options and no extensions. The constructor
 * passes DemuxerBase the key "anm", a description, an empty extension array and a static
 * option-definition collection that is never filled.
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
 using static Emby.Ffmpeg.Lib.Demuxers.apc;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>Deluxe Paint Animation</para>
    /// </summary>
 

    [Serializable]
    public sealed class anm : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "anm";
        private const string ConstDescription = "Deluxe Paint Animation";
        /// <summary>
        /// No extensions are listed, so the base receives a zero-length array, not null.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        /// <summary>
        /// All constructor arguments are static, so instances differ only in state held by the base
        /// class.
        /// </summary>
        public anm()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is empty and shared. With no definitions, the demuxer exposes no options
        /// of its own.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
