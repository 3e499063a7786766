/*
 * Describes the DVD subtitle encoder "dvdsub", which has a palette string and the even_rows_fix
 * switch. It mirrors the decoder of the same name in SubtitleDecoders but derives from
 * SubtitleEncoderBase. Its definitions combine flag values 1 and 32, where the decoder's
 * definitions use 2 and 32. The definitions are built once statically and shared by every
 * instance.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleEncoders
{
    [System.SerializableAttribute()]
    public sealed class dvdsub : Emby.Ffmpeg.Model.Features.Encoders.SubtitleEncoderBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(1)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))));
        private const string ConstKey = "dvdsub";
        private const string ConstDescription = "DVD subtitles";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// Passes the static OptionDefinitions, which are complete before any instance exists, to
        /// SubtitleEncoderBase.
        /// </summary>
        public dvdsub() : 
                base("dvdsub", "DVD subtitles", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(0)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;}
        
        [System.ComponentModel.DescriptionAttribute("Set the global palette")]
        public string palette {
            get {
                return Options.String["palette"];
            }
            set {
                Options.String["palette"] = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("Make number of rows even (workaround for some players)")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public System.Nullable<bool> even_rows_fix {
            get {
                return Options.Bool["even_rows_fix"];
            }
            set {
                Options.Bool["even_rows_fix"] = value;
            }
        }
        
        /// <summary>
        /// Adds palette first, then even_rows_fix, and assigns the collection to OptionDefinitions
        /// only after both are in.
        /// </summary>
        static dvdsub() {
            Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection tempList1 = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("palette", @"set the global palette", null, ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(1)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("even_rows_fix", @"Make number of rows even (workaround for some players)", new System.Nullable<bool>(false), @"False", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(1)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            OptionDefinitions = tempList1;
        }
    }
}
