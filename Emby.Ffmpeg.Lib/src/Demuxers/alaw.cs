/*
 * Describes the PCM A-law demuxer and its three decoding options. A static constructor builds the
 * option-definition collection once. The instance constructor passes that collection, with the
 * key, the description and the "al" extension, to DemuxerBase. The typed properties read and write
 * the inherited Options store under the same names used in the definitions.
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
    /// <para>PCM A-law</para>
    /// </summary>
 

    [Serializable]
    public sealed class alaw : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "alaw";
        private const string ConstDescription = "PCM A-law";
        /// <summary>
        /// Every definition in this class carries the Decoding flag.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// The registered extension "al" differs from the key "alaw".
        /// </summary>
        static readonly string[] ConstExtensions = new[] { "al" }; 
 
        public alaw()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
        /// <summary>
        /// The runtime runs this static constructor before the first instance is created. That
        /// guarantees OptionDefinitions is set before the instance constructor passes it to the
        /// base.
        /// </summary>
        static alaw()
        {
            var optionDefs = new OptionDefCollection();
            // Sample rate defaults to 44100, and the next line defaults channels to 1. Both accept
            // 0 up to int.MaxValue, so zero is inside the allowed range.
            optionDefs.Add(new OptionDefInt("sample_rate", "", 44100, ConstFlags1, 0, int.MaxValue));
            optionDefs.Add(new OptionDefInt("channels", "", 1, ConstFlags1, 0, int.MaxValue));
            // The channel layout has no help text and a null default, unlike the two integer
            // options.
            optionDefs.Add(new OptionDefChannelLayout("ch_layout", null, null, ConstFlags1));
 
            // The getter-only property is assigned once, after all three definitions are added.
            OptionDefinitions = optionDefs;
        }

        public static OptionDefCollection OptionDefinitions { get; }
        
        // DecodingParam
        [Description("The sample_rate")]
        [DefaultValue(44100)]
        public int? sample_rate { get => Options.Int["sample_rate"]; set => Options.Int["sample_rate"] = value; }

        /// <summary>
        /// The key strings used in these accessors must match the definition names in the static
        /// constructor.
        /// </summary>
        [Description("The channels")]
        [DefaultValue(1)]
        public int? channels { get => Options.Int["channels"]; set => Options.Int["channels"] = value; }

        /// <summary>
        /// This property has no DefaultValue attribute, which fits the null default given to its
        /// definition.
        /// </summary>
        [Description("The ch_layout")]
        public Media.Model.Enums.ChannelLayouts? ch_layout { get => Options.ChannelLayout["ch_layout"]; set => Options.ChannelLayout["ch_layout"] = value; }

        #endregion
         
    }
}
