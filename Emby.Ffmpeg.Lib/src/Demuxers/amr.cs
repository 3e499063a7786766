/*
 * Describes the 3GPP AMR demuxer and its one decoding option, raw_packet_size. A static
 * constructor builds the definition collection once. The instance constructor passes it, with the
 * key "amr", the description and an empty extension list, to DemuxerBase. The typed property reads
 * and writes the inherited Options store under the same name.
 */
using Emby.Ffmpeg.Lib.Demuxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
 
 
 using static Emby.Ffmpeg.Lib.Demuxers.adx;
 using static Emby.Ffmpeg.Lib.Demuxers.aea;
 using static Emby.Ffmpeg.Lib.Demuxers.afc;
 using static Emby.Ffmpeg.Lib.Demuxers.aiff;
 using static Emby.Ffmpeg.Lib.Demuxers.aix;
 using static Emby.Ffmpeg.Lib.Demuxers.alaw;
 using static Emby.Ffmpeg.Lib.Demuxers.alias_pix;
 using static Emby.Ffmpeg.Lib.Demuxers.alp;
 using static Emby.Ffmpeg.Lib.Demuxers.amrnb;
 using static Emby.Ffmpeg.Lib.Demuxers.amrwb;
 using static Emby.Ffmpeg.Lib.Demuxers.anm;
 using static Emby.Ffmpeg.Lib.Demuxers.apc;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>3GPP AMR</para>
    /// </summary>
 

    [Serializable]
    public sealed class amr : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "amr";
        private const string ConstDescription = "3GPP AMR";
        /// <summary>
        /// This flag marks the single option as a decoding option.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// With no extensions listed, the base receives an empty array.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        public amr()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
        /// <summary>
        /// The runtime runs this before the first instance, so OptionDefinitions is set when the
        /// instance constructor passes it to the base.
        /// </summary>
        static amr()
        {
            var optionDefs = new OptionDefCollection();
            // raw_packet_size defaults to 1024 and must be at least 1, so zero or a negative size
            // falls outside its range.
            optionDefs.Add(new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue));
 
            // The property is assigned after the definition is added, once per type.
            OptionDefinitions = optionDefs;
        }

        /// <summary>
        /// This static collection is shared by all instances. The raw_packet_size property below
        /// must use the same key string as the definition.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        // DecodingParam
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }

        #endregion
         
    }
}
