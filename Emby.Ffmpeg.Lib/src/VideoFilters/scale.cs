/*
 * Describes the scale video filter, which resizes video and/or converts its image format, as a
 * typed object built on VideoFilterBase. It has one default video input pin and one default output
 * pin, and slice threading, timeline support and runtime commands are all off. OptionDefinitions
 * holds nineteen typed entries: width and height each appear under two keys, and every other
 * option has a single name. Properties map onto the inherited Options store by type, reading
 * strings, bools, ints and doubles directly and casting the four enum-typed properties to and from
 * the int store. The nested enums give names to the integers those options take.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class scale : VideoFilterBase
    {
        /// <summary>
        /// Every one of the nineteen options is flagged as a video parameter used for filtering.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "scale";
        private const string ConstDescription = "Scale the input video size and/or convert the image format";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// All three capability flags are false here, unlike rotate, which turns on slice threading
        /// and timeline support.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The key and description are passed as literals matching ConstKey and ConstDescription;
        /// keep them in step when editing.
        /// </summary>
        public scale() : base("scale", "Scale the input video size and/or convert the image format", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// The OptionDefEnum entries take integer defaults (0 here), which is why the enum
        /// properties below go through Options.Int and cast rather than using an enum store.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
        {
            new OptionDefString("w", "set the scaled video width", null, ConstFlags1),
            new OptionDefString("width", "set the scaled video width", null, ConstFlags1),
            new OptionDefString("h", "set the scaled video height", null, ConstFlags1),
            new OptionDefString("height", "set the scaled video height", null, ConstFlags1),
            new OptionDefString("flags", "set libswscale flags", null, ConstFlags1),
            new OptionDefBool("interl", "set interlacing", false, ConstFlags1),
            new OptionDefString("in_color_matrix", "set input YCbCr type", null, ConstFlags1),
            new OptionDefString("out_color_matrix", "set output YCbCr type", null, ConstFlags1),
            new OptionDefEnum("in_range", "set input color range", 0, ConstFlags1),
            new OptionDefEnum("out_range", "set output color range", 0, ConstFlags1),
            new OptionDefInt("in_v_chr_pos", "input vertical chroma position in luma grid/256", -513, ConstFlags1),
            new OptionDefInt("in_h_chr_pos", "input horizontal chroma position in luma grid/256", -513, ConstFlags1),
            new OptionDefInt("out_v_chr_pos", "output vertical chroma position in luma grid/256", -513, ConstFlags1),
            new OptionDefInt("out_h_chr_pos", "output horizontal chroma position in luma grid/256", -513, ConstFlags1),
            new OptionDefEnum("force_original_aspect_ratio", "decrease or increase w/h if necessary to keep the original AR", 0, ConstFlags1),
            new OptionDefInt("force_divisible_by", "enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used", 1, ConstFlags1),
            new OptionDefDouble("param0", "Scaler param 0", 123456, ConstFlags1),
            new OptionDefDouble("param1", "Scaler param 1", 123456, ConstFlags1),
            new OptionDefEnum("eval", "specify when to evaluate expressions", 0, ConstFlags1),
        });

        #region Properties
        /// <summary>
        /// output video width
        /// </summary>
        [Description("Output video width")]
        public string WidthAlias
        {
            // WidthAlias uses key w and width uses key width; they are separate entries with no
            // syncing between them. Neither carries a DefaultValue attribute, although the table
            // gives null.
            get => this.Options.String["w"];
            set => this.Options.String["w"] = value;
        }

        /// <summary>
        /// output video width
        /// </summary>
        [Description("Output video width")]
        public string width
        {
            get => this.Options.String["width"];
            set => this.Options.String["width"] = value;
        }

        /// <summary>
        /// output video height
        /// </summary>
        [Description("Output video height")]
        public string HeightAlias
        {
            // HeightAlias uses key h, held apart from the height entry.
            get => this.Options.String["h"];
            set => this.Options.String["h"] = value;
        }

        /// <summary>
        /// output video height
        /// </summary>
        [Description("Output video height")]
        public string height
        {
            get => this.Options.String["height"];
            set => this.Options.String["height"] = value;
        }

        /// <summary>
        /// flags to pass to libswscale
        /// </summary>
        [DefaultValue(null)]
        [Description("Flags to pass to libswscale")]
        public string flags
        {
            // A raw string stored under key flags; per its description it is meant for libswscale,
            // and nothing here checks it.
            get => this.Options.String["flags"];
            set => this.Options.String["flags"] = value;
        }

        /// <summary>
        /// set interlacing
        /// </summary>
        [DefaultValue(false)]
        [Description("Set interlacing")]
        public bool? interl
        {
            // A nullable bool with a default of false in both the table and the attribute.
            get => this.Options.Bool["interl"];
            set => this.Options.Bool["interl"] = value;
        }

        /// <summary>
        /// set input YCbCr type
        /// </summary>
        [DefaultValue(null)]
        [Description("Set input YCbCr type")]
        public string in_color_matrix
        {
            // Input and output color matrices are free text under their own keys; out_color_matrix
            // has no DefaultValue attribute.
            get => this.Options.String["in_color_matrix"];
            set => this.Options.String["in_color_matrix"] = value;
        }

        /// <summary>
        /// set output YCbCr type
        /// </summary>
        [Description("Set output YCbCr type")]
        public string out_color_matrix
        {
            get => this.Options.String["out_color_matrix"];
            set => this.Options.String["out_color_matrix"] = value;
        }

        /// <summary>
        /// set input color range
        /// </summary>
        [DefaultValue(0)]
        [Description("Set input color range")]
        public in_rangeEnum? in_range
        {
            // Casting int? to in_rangeEnum? keeps null as null and converts any stored integer
            // without a range check, so a number outside the named values comes back as an unnamed
            // enum value.
            get => (scale.in_rangeEnum?)this.Options.Int["in_range"];
            // The cast writes the enum's number: auto and unknown both store 0, limited, mpeg and
            // tv store 1, and full, jpeg and pc store 2.
            set => this.Options.Int["in_range"] = (int?)value;
        }

        /// <summary>
        /// set output color range
        /// </summary>
        [DefaultValue(0)]
        [Description("Set output color range")]
        public out_rangeEnum? out_range
        {
            // Same cast rules as in_range, but through the separate out_rangeEnum type and the
            // out_range key.
            get => (scale.out_rangeEnum?)this.Options.Int["out_range"];
            set => this.Options.Int["out_range"] = (int?)value;
        }

        /// <summary>
        /// input vertical chroma position in luma grid/256
        /// </summary>
        [DefaultValue(-513)]
        [Description("Input vertical chroma position in luma grid/256")]
        public int? in_v_chr_pos
        {
            // Per the description, the value is in units of 1/256 of a luma sample; -513 is the
            // default in both the table and the attribute.
            get => this.Options.Int["in_v_chr_pos"];
            set => this.Options.Int["in_v_chr_pos"] = value;
        }

        /// <summary>
        /// input horizontal chroma position in luma grid/256
        /// </summary>
        [DefaultValue(-513)]
        [Description("Input horizontal chroma position in luma grid/256")]
        public int? in_h_chr_pos
        {
            get => this.Options.Int["in_h_chr_pos"];
            set => this.Options.Int["in_h_chr_pos"] = value;
        }

        /// <summary>
        /// output vertical chroma position in luma grid/256
        /// </summary>
        [DefaultValue(-513)]
        [Description("Output vertical chroma position in luma grid/256")]
        public int? out_v_chr_pos
        {
            get => this.Options.Int["out_v_chr_pos"];
            set => this.Options.Int["out_v_chr_pos"] = value;
        }

        /// <summary>
        /// output horizontal chroma position in luma grid/256
        /// </summary>
        [DefaultValue(-513)]
        [Description("Output horizontal chroma position in luma grid/256")]
        public int? out_h_chr_pos
        {
            get => this.Options.Int["out_h_chr_pos"];
            set => this.Options.Int["out_h_chr_pos"] = value;
        }

        /// <summary>
        /// decrease or increase w/h if necessary to keep the original AR
        /// </summary>
        [DefaultValue(0)]
        [Description("Decrease or increase w/h if necessary to keep the original AR")]
        public force_original_aspect_ratioEnum? force_original_aspect_ratio
        {
            // Stored as an int: 0 is disable, 1 is decrease and 2 is increase; an unlisted number
            // casts through unchecked.
            get => (scale.force_original_aspect_ratioEnum?)this.Options.Int["force_original_aspect_ratio"];
            set => this.Options.Int["force_original_aspect_ratio"] = (int?)value;
        }

        /// <summary>
        /// enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used
        /// </summary>
        [DefaultValue(1)]
        [Description("Enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used")]
        public int? force_divisible_by
        {
            // Default 1; because every whole number is divisible by 1, the rule in the description
            // adds no constraint until this is raised.
            get => this.Options.Int["force_divisible_by"];
            set => this.Options.Int["force_divisible_by"] = value;
        }

        /// <summary>
        /// Scaler param 0
        /// </summary>
        [DefaultValue(123456)]
        [Description("Scaler param 0")]
        public double? param0
        {
            // Stored as a double with the default 123456 repeated in the table and the attribute;
            // param1 follows the same pattern.
            get => this.Options.Double["param0"];
            set => this.Options.Double["param0"] = value;
        }

        /// <summary>
        /// Scaler param 1
        /// </summary>
        [DefaultValue(123456)]
        [Description("Scaler param 1")]
        public double? param1
        {
            get => this.Options.Double["param1"];
            set => this.Options.Double["param1"] = value;
        }

        /// <summary>
        /// specify when to evaluate expressions
        /// </summary>
        [DefaultValue(0)]
        [Description("Specify when to evaluate expressions")]
        public evalEnum? eval
        {
            // 0 evaluates expressions once at initialization and 1 also evaluates them per frame,
            // as the enum's descriptions state.
            get => (scale.evalEnum?)this.Options.Int["eval"];
            set => this.Options.Int["eval"] = (int?)value;
        }
        #endregion

        #region Enumerators
        /// <summary>
        /// The values 0 to 2 match the integer default of 0 in the option table, so the default
        /// reads back as disable.
        /// </summary>
        public enum force_original_aspect_ratioEnum
        {
            [Description("The disable value")]
            disable = 0,

            [Description("The decrease value")]
            decrease = 1,

            [Description("The increase value")]
            increase = 2,
        }

        /// <summary>
        /// The table default of 0 for eval corresponds to init.
        /// </summary>
        public enum evalEnum
        {
            [Description("Eval expressions once during initialization")]
            init = 0,

            [Description("Eval expressions during initialization and per-frame")]
            frame = 1,
        }

        /// <summary>
        /// Several names share a number, so once written they cannot be told apart; ToString on a
        /// value read back may give any of the names for that number.
        /// </summary>
        public enum in_rangeEnum
        {
            [Description("The auto value")]
            auto = 0,

            [Description("The unknown value")]
            unknown = 0,

            [Description("The full value")]
            full = 2,

            [Description("The limited value")]
            limited = 1,

            [Description("The jpeg value")]
            jpeg = 2,

            [Description("The mpeg value")]
            mpeg = 1,

            [Description("The tv value")]
            tv = 1,

            [Description("The pc value")]
            pc = 2,
        }

        /// <summary>
        /// It has the same names and numbers as in_rangeEnum, but it is a distinct type, so a value
        /// moves between the in_range and out_range properties only with an explicit cast.
        /// </summary>
        public enum out_rangeEnum
        {
            [Description("The auto value")]
            auto = 0,

            [Description("The unknown value")]
            unknown = 0,

            [Description("The full value")]
            full = 2,

            [Description("The limited value")]
            limited = 1,

            [Description("The jpeg value")]
            jpeg = 2,

            [Description("The mpeg value")]
            mpeg = 1,

            [Description("The tv value")]
            tv = 1,

            [Description("The pc value")]
            pc = 2,
        }
        #endregion
    }
}
