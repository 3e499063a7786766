/*
 * Describes the raw AMR-WB demuxer and its one decoding option, raw_packet_size. A static
 * constructor builds the shared definition collection. The instance constructor forwards it, with
 * the key "amrwb", the description and an empty extension array, to DemuxerBase. The typed
 * property reads and writes the inherited Options store using the definition's name.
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
 using static Emby.Ffmpeg.Lib.Demuxers.amrnb;
 using static Emby.Ffmpeg.Lib.Demuxers.anm;
 using static Emby.Ffmpeg.Lib.Demuxers.apc;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>raw AMR-WB</para>
    /// </summary>
 

    [Serializable]
    public sealed class amrwb : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "amrwb";
        private const string ConstDescription = "raw AMR-WB";
        /// <summary>
        /// This flag is the only one used, and it marks the option for decoding.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// The empty array means no file suffix is registered for this demuxer.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        public amrwb()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
        /// <summary>
        /// The runtime executes this static constructor before the first instance, so the
        /// definitions exist when the base constructor receives them.
        /// </summary>
        static amrwb()
        {
            var optionDefs = new OptionDefCollection();
            // The packet size defaults to 1024 and is bounded from 1 to int.MaxValue.
            optionDefs.Add(new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue));
 
            // The collection is assigned once, after its single definition has been added.
            OptionDefinitions = optionDefs;
        }

        /// <summary>
        /// This static collection is shared by all instances. The property below must keep the key
        /// "raw_packet_size" in step with the definition above.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        // DecodingParam
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }

        #endregion
         
    }
}
