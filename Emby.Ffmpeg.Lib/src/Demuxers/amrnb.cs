/*
 * Describes the raw AMR-NB demuxer and its single decoding option, raw_packet_size. A static
 * constructor fills the shared definition collection. The instance constructor passes that
 * collection, with the key "amrnb", the description and an empty extension list, to DemuxerBase.
 * The typed property accesses the inherited Options store under the same key as the definition.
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
 using static Emby.Ffmpeg.Lib.Demuxers.amr;
 using static Emby.Ffmpeg.Lib.Demuxers.amrwb;
 using static Emby.Ffmpeg.Lib.Demuxers.anm;
 using static Emby.Ffmpeg.Lib.Demuxers.apc;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>raw AMR-NB</para>
    /// </summary>
 

    [Serializable]
    public sealed class amrnb : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "amrnb";
        private const string ConstDescription = "raw AMR-NB";
        /// <summary>
        /// This flag is applied to the class's only option definition.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// No extensions are listed, so the base gets a zero-length array.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        public amrnb()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
        /// <summary>
        /// This runs once, before the first instance is created, which is why the instance
        /// constructor can read OptionDefinitions safely.
        /// </summary>
        static amrnb()
        {
            var optionDefs = new OptionDefCollection();
            // The packet size defaults to 1024, and its range starts at 1, so zero is rejected by
            // the definition's bounds.
            optionDefs.Add(new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue));
 
            // The collection is assigned only after its one definition has been added.
            OptionDefinitions = optionDefs;
        }

        /// <summary>
        /// This collection is set in the static constructor and shared by all instances. The
        /// property below reads and writes the "raw_packet_size" entry of the inherited Options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        // DecodingParam
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }

        #endregion
         
    }
}
