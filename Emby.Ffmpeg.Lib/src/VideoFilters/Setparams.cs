/*
 * Describes the setparams video filter as a typed object for building filter graphs. A fixed key,
 * a description and one video pin on each side go to the VideoFilterBase constructor, along with a
 * static table of five enum options. Each option holds an integer, and its default is -1, which
 * every enum names auto. Five nullable enum properties read and write those integers through
 * Options.Int under the same string keys the table declares, so the table, the enums and the
 * properties must agree on both keys and numbers. Several enum names share one number, which makes
 * them aliases of each other.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// The class declares no instance fields, so all per-instance option values live in the Options
    /// store inherited from the base. Everything declared here is constant, static or an enum.
    /// </summary>
    [Serializable]
    public sealed class setparams : VideoFilterBase
    {
        /// <summary>
        /// Numbers match the field_mode entries in OptionDefinitions. The table's min of -1 and max
        /// of 2 cover exactly the four names, from auto at -1 to prog at 2.
        /// </summary>
        public enum field_modeEnum
        {
            [Description("Keep the same input field")]
            auto = -1,
            [Description("Mark as bottom-field-first")]
            bff = 0,
            [Description("Mark as top-field-first")]
            tff = 1,
            [Description("Mark as progressive")]
            prog = 2,
        }
        /// <summary>
        /// Names are grouped by number: unspecified and unknown are 0, limited, tv and mpeg are 1,
        /// and full, pc and jpeg are 2. Because members share values, casting a stored 1 back gives
        /// one enum value that equals all three names, and ToString does not guarantee which of
        /// them it prints.
        /// </summary>
        public enum rangeEnum
        {
            [Description("Keep the same color range")]
            auto = -1,
            [Description("The unspecified value")]
            unspecified = 0,
            /// <summary>
            /// Same number as unspecified, so comparing a stored 0 against either name gives true.
            /// </summary>
            [Description("The unknown value")]
            unknown = 0,
            [Description("The limited value")]
            limited = 1,
            [Description("The tv value")]
            tv = 1,
            [Description("The mpeg value")]
            mpeg = 1,
            [Description("The full value")]
            full = 2,
            [Description("The pc value")]
            pc = 2,
            [Description("The jpeg value")]
            jpeg = 2,
        }
        /// <summary>
        /// Numbers jump, with no members for 0, 3 or 13 through 21, so the table's max of 22 covers
        /// gaps that have no name. Only auto has its own description in the option table; the other
        /// entries pass null.
        /// </summary>
        public enum color_primariesEnum
        {
            [Description("Keep the same color primaries")]
            auto = -1,
            [Description("The bt709 value")]
            bt709 = 1,
            [Description("The unknown value")]
            unknown = 2,
            [Description("The bt470m value")]
            bt470m = 4,
            [Description("The bt470bg value")]
            bt470bg = 5,
            [Description("The smpte170m value")]
            smpte170m = 6,
            [Description("The smpte240m value")]
            smpte240m = 7,
            [Description("The film value")]
            film = 8,
            [Description("The bt2020 value")]
            bt2020 = 9,
            [Description("The smpte428 value")]
            smpte428 = 10,
            [Description("The smpte431 value")]
            smpte431 = 11,
            [Description("The smpte432 value")]
            smpte432 = 12,
            [Description("The jedec-p22 value")]
            jedec_p22 = 22,
            /// <summary>
            /// Shares 22 with jedec_p22, so the two names are aliases. Reading back a stored 22
            /// cannot tell which one was set.
            /// </summary>
            [Description("The ebu3213 value")]
            ebu3213 = 22,
        }
        /// <summary>
        /// Numbers run from 1 to 18 with no member for 3, and the table's max of 18 equals
        /// arib_std_b67. Underscores in the C# names stand for the hyphens in the option strings,
        /// such as "iec61966-2-4", because hyphens are not allowed in identifiers.
        /// </summary>
        public enum color_trcEnum
        {
            [Description("Keep the same color transfer")]
            auto = -1,
            [Description("The bt709 value")]
            bt709 = 1,
            [Description("The unknown value")]
            unknown = 2,
            [Description("The bt470m value")]
            bt470m = 4,
            [Description("The bt470bg value")]
            bt470bg = 5,
            [Description("The smpte170m value")]
            smpte170m = 6,
            [Description("The smpte240m value")]
            smpte240m = 7,
            [Description("The linear value")]
            linear = 8,
            [Description("The log100 value")]
            log100 = 9,
            [Description("The log316 value")]
            log316 = 10,
            [Description("The iec61966-2-4 value")]
            iec61966_2_4 = 11,
            [Description("The bt1361e value")]
            bt1361e = 12,
            [Description("The iec61966-2-1 value")]
            iec61966_2_1 = 13,
            [Description("The bt2020-10 value")]
            bt2020_10 = 14,
            [Description("The bt2020-12 value")]
            bt2020_12 = 15,
            [Description("The smpte2084 value")]
            smpte2084 = 16,
            [Description("The smpte428 value")]
            smpte428 = 17,
            [Description("The arib-std-b67 value")]
            arib_std_b67 = 18,
        }
        /// <summary>
        /// Unlike the primaries and transfer enums, gbr takes 0 here. Values run from 0 to 14 with
        /// no member for 3, and the table's max of 14 equals ictcp.
        /// </summary>
        public enum colorspaceEnum
        {
            [Description("Keep the same colorspace")]
            auto = -1,
            [Description("The gbr value")]
            gbr = 0,
            [Description("The bt709 value")]
            bt709 = 1,
            [Description("The unknown value")]
            unknown = 2,
            [Description("The fcc value")]
            fcc = 4,
            [Description("The bt470bg value")]
            bt470bg = 5,
            [Description("The smpte170m value")]
            smpte170m = 6,
            [Description("The smpte240m value")]
            smpte240m = 7,
            [Description("The ycgco value")]
            ycgco = 8,
            [Description("The bt2020nc value")]
            bt2020nc = 9,
            [Description("The bt2020c value")]
            bt2020c = 10,
            [Description("The smpte2085 value")]
            smpte2085 = 11,
            [Description("The chroma-derived-nc value")]
            chroma_derived_nc = 12,
            [Description("The chroma-derived-c value")]
            chroma_derived_c = 13,
            [Description("The ictcp value")]
            ictcp = 14,
        }

        /// <summary>
        /// The one flag combination used for every option and every enum value in
        /// OptionDefinitions. Changing it here changes all 46 entries.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = (AvOptionFlags)(AvOptionFlags.VideoParam|AvOptionFlags.Filtering); 
        /// <summary>
        /// Passed to the base as the filter's key. The option keys below ("field_mode", "range" and
        /// so on) are separate strings and do not derive from it.
        /// </summary>
        private const string ConstKey = "setparams";
        private const string ConstDescription = 
            "Force field, or color property for the output video frame";
        /// <summary>
        /// A single video input named "default" at index 0 that accepts every format in
        /// AllColorFormats. The output pin below uses the same name, index and formats, so the
        /// filter takes no position on pixel format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// All three capability switches are false and go to the base by name, so the filter
        /// reports no slice threading, timeline or command support.
        /// </summary>
        private const bool ConstSliceThreading = false; 
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// Only fixed, static data goes to the base. The C# runtime initializes the static members,
        /// OptionDefinitions included, before this constructor runs, so the base receives a filled
        /// table.
        /// </summary>
        public setparams()
            :base(
                 ConstKey,
                 ConstDescription,
                 ConstInputs,
                 ConstOutputs,
                 sliceThreading : ConstSliceThreading,
                 timeline: ConstTimeline,
                 commands: ConstCommands,
                 OptionDefinitions)
            {}
        
        /// <summary>
        /// Defines the five options in the order field_mode, range, color_primaries, color_trc and
        /// colorspace. Each has defaultValue -1 (auto), a min of -1 and a max equal to its largest
        /// named number. Each entry pairs an integer with the string spelling, and aliases appear
        /// as separate entries with the same integer; for example, range lists 1 three times, as
        /// limited, tv and mpeg.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new() {
            new OptionDefEnum(key: "field_mode", description: "select interlace mode", defaultValue: (int) field_modeEnum.auto, ConstFlags1,  min: -1, max:2, null, new EnumValueCollection {
                { (int) field_modeEnum.auto, "auto", "keep the same input field", ConstFlags1 },
                { (int) field_modeEnum.bff, "bff", "mark as bottom-field-first", ConstFlags1 },
                { (int) field_modeEnum.tff, "tff", "mark as top-field-first", ConstFlags1 },
                { (int) field_modeEnum.prog, "prog", "mark as progressive", ConstFlags1 },
            }),
            new OptionDefEnum(key: "range", description: "select color range", defaultValue: (int) rangeEnum.auto, ConstFlags1,  min: -1, max:2, null, new EnumValueCollection {
                { (int) rangeEnum.auto, "auto", "keep the same color range", ConstFlags1 },
                { (int) rangeEnum.unspecified, "unspecified", null, ConstFlags1 },
                { (int) rangeEnum.unknown, "unknown", null, ConstFlags1 },
                { (int) rangeEnum.limited, "limited", null, ConstFlags1 },
                { (int) rangeEnum.tv, "tv", null, ConstFlags1 },
                { (int) rangeEnum.mpeg, "mpeg", null, ConstFlags1 },
                { (int) rangeEnum.full, "full", null, ConstFlags1 },
                { (int) rangeEnum.pc, "pc", null, ConstFlags1 },
                { (int) rangeEnum.jpeg, "jpeg", null, ConstFlags1 },
            }),
            new OptionDefEnum(key: "color_primaries", description: "select color primaries", defaultValue: (int) color_primariesEnum.auto, ConstFlags1,  min: -1, max:22, null, new EnumValueCollection {
                { (int) color_primariesEnum.auto, "auto", "keep the same color primaries", ConstFlags1 },
                { (int) color_primariesEnum.bt709, "bt709", null, ConstFlags1 },
                { (int) color_primariesEnum.unknown, "unknown", null, ConstFlags1 },
                { (int) color_primariesEnum.bt470m, "bt470m", null, ConstFlags1 },
                { (int) color_primariesEnum.bt470bg, "bt470bg", null, ConstFlags1 },
                { (int) color_primariesEnum.smpte170m, "smpte170m", null, ConstFlags1 },
                { (int) color_primariesEnum.smpte240m, "smpte240m", null, ConstFlags1 },
                { (int) color_primariesEnum.film, "film", null, ConstFlags1 },
                { (int) color_primariesEnum.bt2020, "bt2020", null, ConstFlags1 },
                { (int) color_primariesEnum.smpte428, "smpte428", null, ConstFlags1 },
                { (int) color_primariesEnum.smpte431, "smpte431", null, ConstFlags1 },
                { (int) color_primariesEnum.smpte432, "smpte432", null, ConstFlags1 },
                { (int) color_primariesEnum.jedec_p22, "jedec-p22", null, ConstFlags1 },
                { (int) color_primariesEnum.ebu3213, "ebu3213", null, ConstFlags1 },
            }),
            new OptionDefEnum(key: "color_trc", description: "select color transfer", defaultValue: (int) color_trcEnum.auto, ConstFlags1,  min: -1, max:18, null, new EnumValueCollection {
                { (int) color_trcEnum.auto, "auto", "keep the same color transfer", ConstFlags1 },
                { (int) color_trcEnum.bt709, "bt709", null, ConstFlags1 },
                { (int) color_trcEnum.unknown, "unknown", null, ConstFlags1 },
                { (int) color_trcEnum.bt470m, "bt470m", null, ConstFlags1 },
                { (int) color_trcEnum.bt470bg, "bt470bg", null, ConstFlags1 },
                { (int) color_trcEnum.smpte170m, "smpte170m", null, ConstFlags1 },
                { (int) color_trcEnum.smpte240m, "smpte240m", null, ConstFlags1 },
                { (int) color_trcEnum.linear, "linear", null, ConstFlags1 },
                { (int) color_trcEnum.log100, "log100", null, ConstFlags1 },
                { (int) color_trcEnum.log316, "log316", null, ConstFlags1 },
                { (int) color_trcEnum.iec61966_2_4, "iec61966-2-4", null, ConstFlags1 },
                { (int) color_trcEnum.bt1361e, "bt1361e", null, ConstFlags1 },
                { (int) color_trcEnum.iec61966_2_1, "iec61966-2-1", null, ConstFlags1 },
                { (int) color_trcEnum.bt2020_10, "bt2020-10", null, ConstFlags1 },
                { (int) color_trcEnum.bt2020_12, "bt2020-12", null, ConstFlags1 },
                { (int) color_trcEnum.smpte2084, "smpte2084", null, ConstFlags1 },
                { (int) color_trcEnum.smpte428, "smpte428", null, ConstFlags1 },
                { (int) color_trcEnum.arib_std_b67, "arib-std-b67", null, ConstFlags1 },
            }),
            new OptionDefEnum(key: "colorspace", description: "select colorspace", defaultValue: (int) colorspaceEnum.auto, ConstFlags1,  min: -1, max:14, null, new EnumValueCollection {
                { (int) colorspaceEnum.auto, "auto", "keep the same colorspace", ConstFlags1 },
                { (int) colorspaceEnum.gbr, "gbr", null, ConstFlags1 },
                { (int) colorspaceEnum.bt709, "bt709", null, ConstFlags1 },
                { (int) colorspaceEnum.unknown, "unknown", null, ConstFlags1 },
                { (int) colorspaceEnum.fcc, "fcc", null, ConstFlags1 },
                { (int) colorspaceEnum.bt470bg, "bt470bg", null, ConstFlags1 },
                { (int) colorspaceEnum.smpte170m, "smpte170m", null, ConstFlags1 },
                { (int) colorspaceEnum.smpte240m, "smpte240m", null, ConstFlags1 },
                { (int) colorspaceEnum.ycgco, "ycgco", null, ConstFlags1 },
                { (int) colorspaceEnum.bt2020nc, "bt2020nc", null, ConstFlags1 },
                { (int) colorspaceEnum.bt2020c, "bt2020c", null, ConstFlags1 },
                { (int) colorspaceEnum.smpte2085, "smpte2085", null, ConstFlags1 },
                { (int) colorspaceEnum.chroma_derived_nc, "chroma-derived-nc", null, ConstFlags1 },
                { (int) colorspaceEnum.chroma_derived_c, "chroma-derived-c", null, ConstFlags1 },
                { (int) colorspaceEnum.ictcp, "ictcp", null, ConstFlags1 },
            }),
        };
        
        /// <summary>
        /// The attribute value of -1 matches the table's default of field_modeEnum.auto. Both
        /// places need changing together if the default moves.
        /// </summary>
        [System.ComponentModel.Description("Select interlace mode")]
        [System.ComponentModel.DefaultValue(-1)]
        public field_modeEnum? field_mode
            {
                // Reads the int? stored under "field_mode" and casts it; a null stays null rather
                // than becoming auto. The key string must match the one in OptionDefinitions
                // exactly.
                get => (field_modeEnum?)Options.Int["field_mode"];
                // Setting null stores null, which is different from storing -1 (auto).
                set => Options.Int["field_mode"] = (int?)value;
            }
        /// <summary>
        /// The same pattern as field_mode. A getter that returns a number such as 2 compares equal
        /// to full, pc and jpeg alike.
        /// </summary>
        [System.ComponentModel.Description("Select color range")]
        [System.ComponentModel.DefaultValue(-1)]
        public rangeEnum? range
            {
                get => (rangeEnum?)Options.Int["range"];
                set => Options.Int["range"] = (int?)value;
            }
        /// <summary>
        /// Storing 22 through either jedec_p22 or ebu3213 writes the same integer, so the two
        /// choices cannot be told apart on read.
        /// </summary>
        [System.ComponentModel.Description("Select color primaries")]
        [System.ComponentModel.DefaultValue(-1)]
        public color_primariesEnum? color_primaries
            {
                get => (color_primariesEnum?)Options.Int["color_primaries"];
                set => Options.Int["color_primaries"] = (int?)value;
            }
        /// <summary>
        /// The key "color_trc" here and in OptionDefinitions must stay identical, or the getter and
        /// setter would address a different entry from the one the table defines.
        /// </summary>
        [System.ComponentModel.Description("Select color transfer")]
        [System.ComponentModel.DefaultValue(-1)]
        public color_trcEnum? color_trc
            {
                get => (color_trcEnum?)Options.Int["color_trc"];
                set => Options.Int["color_trc"] = (int?)value;
            }
        /// <summary>
        /// Backs onto "colorspace"; its numbers start at gbr = 0, not at 1 like the primaries and
        /// transfer enums.
        /// </summary>
        [System.ComponentModel.Description("Select colorspace")]
        [System.ComponentModel.DefaultValue(-1)]
        public colorspaceEnum? colorspace
            {
                // Any int, including a number with no named member such as 3, is written through
                // the cast without a check in this setter.
                get => (colorspaceEnum?)Options.Int["colorspace"];
                set => Options.Int["colorspace"] = (int?)value;
            }

 
    }//setparams
}//nms
