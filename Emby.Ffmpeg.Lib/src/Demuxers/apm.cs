/*
 * Describes the Ubisoft Rayman 2 APM demuxer with no options and no extensions. The constructor
 * passes DemuxerBase the key "apm", a description, an empty extension array and a static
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
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>Ubisoft Rayman 2 APM</para>
    /// </summary>
 

    [Serializable]
    public sealed class apm : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "apm";
        private const string ConstDescription = "Ubisoft Rayman 2 APM";
        /// <summary>
        /// No extensions are listed, so a zero-length array, not null, reaches the base.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        /// <summary>
        /// Every argument is static, so construction adds no per-instance configuration.
        /// </summary>
        public apm()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is empty and shared by all instances. Static initialization sets it
        /// before the first instance constructor passes it on.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
