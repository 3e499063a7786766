/*
 * Describes the DVB subtitle decoder "dvbsub" with two boolean options and one integer option. The
 * definitions are built once in the static constructor and passed by every instance to
 * SubtitleDecoderBase. The typed properties forward to the base Options indexers under the same
 * names as those definitions.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    [System.SerializableAttribute()]
    public sealed class dvbsub : Emby.Ffmpeg.Model.Features.Decoders.SubtitleDecoderBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))));
        private const string ConstKey = "dvbsub";
        private const string ConstDescription = "DVB subtitles";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// Relies on the static constructor having filled OptionDefinitions, which the runtime
        /// guarantees before the first instance is built.
        /// </summary>
        public dvbsub() : 
                base("dvbsub", "DVB subtitles", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(0)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;}
        
        [System.ComponentModel.DescriptionAttribute("Compute end of time using pts or timeout")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public System.Nullable<bool> compute_edt {
            // Nullable, so an unset option can be told apart from an explicit false; the
            // registered default is false.
            get {
                return Options.Bool["compute_edt"];
            }
            set {
                Options.Bool["compute_edt"] = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("Compute clut when not available(-1) or only once (-2) or always(1) or never(0)")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public System.Nullable<bool> compute_clut {
            get {
                return Options.Bool["compute_clut"];
            }
            set {
                Options.Bool["compute_clut"] = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("The dvb_substream")]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int? dvb_substream {
            get {
                return Options.Int["dvb_substream"];
            }
            set {
                Options.Int["dvb_substream"] = value;
            }
        }
        
        /// <summary>
        /// Each definition uses the same flag combination of enum values 2 and 32 as the cc_dec and
        /// dvdsub decoders. The definitions are added in the order the properties are declared.
        /// </summary>
        static dvbsub() {
            Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection tempList1 = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("compute_edt", @"compute end of time using pts or timeout", new System.Nullable<bool>(false), @"False", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("compute_clut", @"compute clut when not available(-1) or only once (-2) or always(1) or never(0)", null, "auto", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("dvb_substream", @"", new System.Nullable<int>(-1), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))), new System.Nullable<int>(-1), new System.Nullable<int>(63)));
            // Set after the three Add calls, so the collection is complete whenever an instance
            // reads it.
            OptionDefinitions = tempList1;
        }
    }
}
