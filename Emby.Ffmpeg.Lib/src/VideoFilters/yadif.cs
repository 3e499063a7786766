/*
 * Describes the yadif deinterlacing filter to the filter model. Static constants supply its key,
 * its description, one video input pin and one video output pin with their color formats, and
 * three capability flags. A static OptionDefCollection declares three enum options: mode, parity
 * and deint. The constructor hands all of these to VideoFilterBase. The typed properties then read
 * and write the chosen values through the inherited Options.Int indexer, converting between
 * nullable enums and the stored integers.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoFilters {
    /// <summary>
    /// Runtime serialization covers instance state only. The static pin arrays and the option
    /// definitions belong to the type and are shared by every yadif object.
    /// </summary>
    [Serializable]
    public sealed class yadif : VideoFilterBase
    {
        /// <summary>
        /// This one flag set is attached to every option definition and every enum value below, so
        /// changing it changes all of them at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = @"yadif";
        private const string ConstDescription = @"Deinterlace the input image";
        /// <summary>
        /// A single input pin named "default" at index 0. The output pin below lists the same
        /// formats in the same order, so the two sides declare matching formats only while both
        /// lists are edited together.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoInputPin(@"default", 0, new ColorFormats[] {
                                                                    ColorFormats.nv16,
                                                                    ColorFormats.nv20,
                                                                    ColorFormats.rgba64,
                                                                    ColorFormats.rgba64,
                                                                    ColorFormats._0rgb
                                                                })
        };
        private static readonly OutputPin[] ConstOutputs = {
            new VideoOutputPin(@"default", 0, new ColorFormats[] {
                                                                     ColorFormats.nv16,
                                                                     ColorFormats.nv20,
                                                                     ColorFormats.rgba64,
                                                                     ColorFormats.rgba64,
                                                                     ColorFormats._0rgb
                                                                 })
        };
        /// <summary>
        /// These three booleans are passed positionally to the base constructor after the pins, so
        /// their order must stay in step with its parameter list.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Each instance receives the same static arrays and the same OptionDefinitions object; the
        /// constructor makes no copies of them.
        /// </summary>
        public yadif()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// The static initializer builds this collection once, before any instance constructor can
        /// pass it on. Each enum option pairs integer values with names, and min/max bound those
        /// integers: mode 0..3, parity -1..1 and deint 0..1. There is no setter, but the collection
        /// object itself is shared by all instances.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {
            get;
        } = new OptionDefCollection
            {
                new OptionDefEnum(
                    key: @"mode",
                    description: @"specify the interlacing mode",
                    defaultValue: 0,
                    flags: ConstFlags1,
                    min: 0,
                    max: 3,
                    type: null,
                    values: new EnumValueCollection
                           {
                               { 0, @"send_frame", @"send one frame for each frame", ConstFlags1 },
                               { 1, @"send_field", @"send one frame for each field", ConstFlags1 },
                               { 2, @"send_frame_nospatial", @"send one frame for each frame, but skip spatial interlacing check", ConstFlags1 },
                               { 3, @"send_field_nospatial", @"send one frame for each field, but skip spatial interlacing check", ConstFlags1 }
                           }),
                new OptionDefEnum(
                    key: @"parity",
                    description: @"specify the assumed picture field parity",
                    defaultValue: -1,
                    flags: ConstFlags1,
                    min: -1,
                    max: 1,
                    type: null,
                    values: new EnumValueCollection
                           {
                               { 0, @"tff", @"assume top field first", ConstFlags1 },
                               { 1, @"bff", @"assume bottom field first", ConstFlags1 },
                               { -1, @"auto", @"auto detect parity", ConstFlags1 }
                           }),
                new OptionDefEnum(
                    key: @"deint",
                    description: @"specify which frames to deinterlace",
                    defaultValue: 0,
                    flags: ConstFlags1,
                    min: 0,
                    max: 1,
                    type: null,
                    values: new EnumValueCollection
                           {
                               { 0, @"all", @"deinterlace all frames", ConstFlags1 },
                               { 1, @"interlaced", @"only deinterlace frames marked as interlaced", ConstFlags1 }
                           })
            };

        /// <summary>
        /// The attribute's 0 matches the mode definition's defaultValue, and 0 is
        /// modeEnum.send_frame. The attribute is metadata and does not itself store anything in
        /// Options.
        /// </summary>
        [Description(@"Specify the interlacing mode")]
        [DefaultValue(0)]
        public modeEnum? mode {
            // The cast lines up because modeEnum numbers its members 0..3 in the same order as the
            // definition's values, so a stored 2 reads back as send_frame_nospatial. A null stored
            // value yields null. A C# enum cast does not check range, so an integer with no named
            // member comes back as an unnamed enum value.
            get => (modeEnum?)Options.Int[@"mode"];
            // Assigning null stores null, and assigning send_field stores 1.
            set => Options.Int[@"mode"] = (int?)value;
        }

        /// <summary>
        /// The default of -1 is parityEnum.auto, the value the definition names "auto".
        /// </summary>
        [Description(@"Specify the assumed picture field parity")]
        [DefaultValue(-1)]
        public parityEnum? parity {
            // tff and bff take the implicit values 0 and 1, and auto is pinned to -1, so all three
            // match the definition; for example, a stored 1 reads back as bff.
            get => (parityEnum?)Options.Int[@"parity"];
            set => Options.Int[@"parity"] = (int?)value;
        }

        /// <summary>
        /// The default of 0 selects deintEnum.all.
        /// </summary>
        [Description(@"Specify which frames to deinterlace")]
        [DefaultValue(0)]
        public deintEnum? deint {
            // all is 0 and interlaced is 1, matching the definition's "all" and "interlaced"
            // entries.
            get => (deintEnum?)Options.Int[@"deint"];
            set => Options.Int[@"deint"] = (int?)value;
        }

        /// <summary>
        /// Declaration order fixes the numeric values 0 to 3. Reordering these members would change
        /// which integer the mode property writes for each name.
        /// </summary>
        public enum modeEnum
        {
            [Description(@"Send one frame for each frame")]
            send_frame,

            [Description(@"Send one frame for each field")]
            send_field,

            [Description(@"Send one frame for each frame, but skip spatial interlacing check")]
            send_frame_nospatial,

            [Description(@"Send one frame for each field, but skip spatial interlacing check")]
            send_field_nospatial
        }

        /// <summary>
        /// auto needs its explicit -1 because it is declared last. Without it, auto would take the
        /// value 2, which the definition neither names nor allows under its max of 1.
        /// </summary>
        public enum parityEnum
        {
            [Description(@"Assume top field first")]
            tff,

            [Description(@"Assume bottom field first")]
            bff,

            [Description(@"Auto detect parity")]
            auto = -1
        }

        /// <summary>
        /// The implicit values 0 and 1 follow declaration order and must keep matching the deint
        /// definition.
        /// </summary>
        public enum deintEnum
        {
            [Description(@"Deinterlace all frames")]
            all,

            [Description(@"Only deinterlace frames marked as interlaced")]
            interlaced
        }

        }
}
