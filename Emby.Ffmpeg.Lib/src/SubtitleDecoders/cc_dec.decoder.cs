/*
 * Describes the closed-caption decoder "cc_dec" and its three tunable options. The static
 * constructor builds the option definitions once per type, with names, defaults and ranges. Every
 * instance passes that shared collection to SubtitleDecoderBase, and the typed properties read and
 * write values through the base Options indexers using the same option names. The data_field
 * property maps the stored integer onto data_fieldEnum.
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
    public sealed class cc_dec : Emby.Ffmpeg.Model.Features.Decoders.SubtitleDecoderBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))));
        private const string ConstKey = "cc_dec";
        private const string ConstDescription = "Closed Caption (EIA-608 / CEA-708)";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(8));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// The runtime finishes the static constructor below before this constructor runs, so
        /// OptionDefinitions is fully populated here. All instances share that one collection.
        /// </summary>
        public cc_dec() : 
                base("cc_dec", "Closed Caption (EIA-608 / CEA-708)", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(8)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;}
        
        [System.ComponentModel.DescriptionAttribute("Emit subtitle events as they are decoded for real-time display")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public System.Nullable<bool> real_time {
            get {
                return Options.Bool["real_time"];
            }
            set {
                Options.Bool["real_time"] = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("Minimum elapsed time between emitting real-time subtitle events")]
        [System.ComponentModel.DefaultValueAttribute(200)]
        public System.Nullable<int> real_time_latency_msec {
            get {
                return Options.Int["real_time_latency_msec"];
            }
            set {
                Options.Int["real_time_latency_msec"] = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("Select data field")]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public cc_dec.data_fieldEnum? data_field {
            // Reads the raw int and casts it, so a missing value stays null, a stored 1 comes back
            // as second, and -1 comes back as auto. The cast does not validate, so an int outside
            // -1..1 would yield an unnamed enum value.
            get {
                System.Nullable<int> temp = Options.Int["data_field"];
                if ((temp == null)) {
                    return null;
                }
                return ((cc_dec.data_fieldEnum)(temp));
            }
            set {
                // Casting the nullable enum keeps null as null and otherwise writes the underlying
                // int; for example, first is stored as 0.
                Options.Int["data_field"] = ((int?)(value));
            }
        }
        
        static cc_dec() {
            Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection tempList1 = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("real_time", @"emit subtitle events as they are decoded for real-time display", new System.Nullable<bool>(false), @"False", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))))));
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("real_time_latency_msec", @"minimum elapsed time between emitting real-time subtitle events", new System.Nullable<int>(200), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))), new System.Nullable<int>(0), new System.Nullable<int>(500)));
            // tempList2 refers to the same collection as tempList1 and is not a copy. The enum
            // definition added through it therefore ends up in OptionDefinitions as the third
            // entry.
            Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection tempList2 = tempList1;
            // Named values for data_field, numbered -1, 0 and 1 to match data_fieldEnum and the
            // -1..1 range given in the definition below.
            Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection tempList3 = new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection();
            tempList3.Add(-1, "auto", "pick first one that appears", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))));
            tempList3.Add(0, @"first", ((string)(null)), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))));
            tempList3.Add(1, @"second", ((string)(null)), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))));
            tempList2.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("data_field", "select data field", new System.Nullable<int>(-1), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(2)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))), new System.Nullable<int>(-1), new System.Nullable<int>(1), ((System.Type)(null)), tempList3));
            // Assigned only after all three definitions have been added, so instances always
            // receive the complete collection.
            OptionDefinitions = tempList1;
        }
        
        /// <summary>
        /// Member values must stay equal to the numbers registered in tempList3, because the
        /// data_field property converts between them by plain cast.
        /// </summary>
        public enum data_fieldEnum
        {
            
            [System.ComponentModel.DescriptionAttribute("Pick first one that appears")]
            auto = -1,
            
            [System.ComponentModel.DescriptionAttribute("The first value")]
            first = 0,
            
            [System.ComponentModel.DescriptionAttribute("The second value")]
            second = 1,
        }
        
    }
}
