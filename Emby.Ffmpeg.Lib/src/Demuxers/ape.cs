/*
 * Describes the Monkey's Audio demuxer, the only class in this set with several extensions. The
 * constructor passes DemuxerBase the key "ape", a description, three extensions and a static,
 * empty option-definition collection.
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
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>Monkey's Audio</para>
    /// </summary>
 

    [Serializable]
    public sealed class ape : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "ape";
        private const string ConstDescription = "Monkey's Audio";
        /// <summary>
        /// The array lists "ape", "apl" and "mac". It is static, so every instance shares this one
        /// array.
        /// </summary>
        static readonly string[] ConstExtensions = new[] { "ape", "apl", "mac" }; 
 
        /// <summary>
        /// The constructor only forwards static values, so all instances are configured
        /// identically.
        /// </summary>
        public ape()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is empty and shared. The demuxer defines no options of its own.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
