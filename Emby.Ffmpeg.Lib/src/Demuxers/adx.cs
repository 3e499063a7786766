/*
 * Describes the CRI ADX demuxer, which has no demuxer-specific options. The constructor passes a
 * fixed key, a description, a one-entry extension list and an empty option-definition collection
 * to DemuxerBase. The extension list and the option collection are static, so every instance
 * shares them.
 */
using Emby.Ffmpeg.Lib.Demuxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
 
 
 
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
    /// <para>CRI ADX</para>
    /// </summary>
 

    [Serializable]
    public sealed class adx : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "adx";
        private const string ConstDescription = "CRI ADX";
        /// <summary>
        /// The array holds the single extension "adx". Because it is static and arrays are
        /// reference types, each instance hands the same array object to the base constructor.
        /// </summary>
        static readonly string[] ConstExtensions = new[] { "adx" }; 
 
        public adx()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
 
        /// <summary>
        /// This collection is static and never filled, so the demuxer exposes no options. Its
        /// initializer runs with the other static initializers before any instance constructor
        /// reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        #endregion
         
    }
}
