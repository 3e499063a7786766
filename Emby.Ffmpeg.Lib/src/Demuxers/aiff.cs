/*
 * Describes the Audio IFF demuxer with no extensions and no options. The constructor forwards the
 * key "aiff", a description, an empty extension array and a shared, empty option-definition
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
 using static Emby.Ffmpeg.Lib.Demuxers.afc;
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
    /// <para>Audio IFF</para>
    /// </summary>
 

    [Serializable]
    public sealed class aiff : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "aiff";
        private const string ConstDescription = "Audio IFF";
        /// <summary>
        /// No extensions are listed, so the base receives a zero-length array instead of null.
        /// Nothing in this class associates a file suffix with the demuxer.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        /// <summary>
        /// Every argument is static, so all instances are configured the same way.
        /// </summary>
        public aiff()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This static collection is never filled and is shared by all instances. It is ready
        /// before the instance constructor reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
