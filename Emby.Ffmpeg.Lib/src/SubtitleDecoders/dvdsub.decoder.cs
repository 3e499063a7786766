/*
 * Describes the DVD subtitle decoder "dvdsub", which has two string options for palettes and a
 * boolean forced_subs_only switch. The static constructor registers their definitions once.
 * Instances pass that collection to SubtitleDecoderBase, and the properties read and write values
 * through the base Options indexers. A class with the same name in SubtitleEncoders describes the
 * encoder, so only the namespace tells the two apart.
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
    public sealed class dvdsub : Emby.Ffmpeg.Model.Features.Decoders.SubtitleDecoderBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))));
        private const string ConstKey = "dvdsub";
        private const string ConstDescription = "DVD subtitles";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// OptionDefinitions is set by the static constructor, which the runtime runs before this
        /// instance constructor.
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
        
        [System.ComponentModel.DescriptionAttribute("Obtain the global palette from .IFO file")]
        public string ifo_palette {
            get {
                return Options.String["ifo_palette"];
            }
            set {
                Options.String["ifo_palette"] = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("Only show forced subtitles")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public System.Nullable<bool> forced_subs_only {
            get {
                return Options.Bool["forced_subs_only"];
            }
            set {
                Options.Bool["forced_subs_only"] = value;
            }
        }
        
        /// <summary>
        /// Builds the three definitions in declaration order, each combining flag values 2 and 32,
        /// and publishes them only after all three are added.
        /// </summary>
        static dvdsub() {
            Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection tempList1 = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("palette", @"set the global palette", null, ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("ifo_palette", @"obtain the global palette from .IFO file", null, ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("forced_subs_only", @"Only show forced subtitles", new System.Nullable<bool>(false), @"False", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            OptionDefinitions = tempList1;
        }
    }
}
