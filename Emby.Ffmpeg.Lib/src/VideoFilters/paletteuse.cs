/*
 * Describes the paletteuse video filter, which takes two bgra inputs and emits pal8 frames on its
 * single output: the frames to convert arrive on index 0 and the palette on index 1. The static
 * option table fixes names, defaults and ranges and is given to the base constructor. Each
 * property maps one option name onto the instance's Options store. Enum options are kept as
 * integers and cast in the accessors, so each integer in an EnumValueCollection must stay equal to
 * the matching enum member's value.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Every instance shares the same key, description, pins and option table, and only the option
    /// values set on an instance differ.
    /// </summary>
    [Serializable]
    public sealed class paletteuse : VideoFilterBase
    {
        //Command flags
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

        //Filter info
        private const string ConstKey = "paletteuse";
        private const string ConstDescription = "Use a palette to downsample an input video stream";
        /// <summary>
        /// Input order carries meaning: index 0, named default, is the video, and index 1, named
        /// palette, is the palette image. Both are restricted to bgra.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.bgra }), new VideoInputPin("palette", 1, new ColorFormats[] { ColorFormats.bgra }) };
        /// <summary>
        /// Unlike the inputs, the output offers only pal8, the palette-indexed format.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.pal8 }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public paletteuse() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            false,
            false,
            false,
            OptionDefinitions)
        {
        }

        /// <summary>
        /// dither allows 0..5 with default 5, which is sierra2_4a. bayer_scale spans 0..5 with
        /// default 2, alpha_threshold spans 0..255 with default 128, and color_search spans 0..2
        /// with default 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("dither", "select dithering mode", 5, ConstFlags1, 0, 5, null, new EnumValueCollection
            {
                { 1, "bayer", "ordered 8x8 bayer dithering (deterministic)", ConstFlags1 },
                { 2, "heckbert", "dithering as defined by Paul Heckbert in 1982 (simple error diffusion)", ConstFlags1 },
                { 3, "floyd_steinberg", "Floyd and Steingberg dithering (error diffusion)", ConstFlags1 },
                { 4, "sierra2", "Frankie Sierra dithering v2 (error diffusion)", ConstFlags1 },
                { 5, "sierra2_4a", "Frankie Sierra dithering v2 'Lite' (error diffusion)", ConstFlags1 }
            }),
            new OptionDefInt("bayer_scale", "set scale for bayer dithering", 2, ConstFlags1, 0, 5),
            new OptionDefEnum("diff_mode", "set frame difference mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
            {
                { 1, "rectangle", "process smallest different rectangle", ConstFlags1 }
            }),
            new OptionDefBool("new", "take new palette for each output frame", false, "False", ConstFlags1),
            new OptionDefInt("alpha_threshold", "set the alpha threshold for transparency", 128, ConstFlags1, 0, 255),
            new OptionDefBool("use_alpha", "use alpha channel for mapping", false, "False", ConstFlags1),
            new OptionDefString("debug_kdtree", "save Graphviz graph of the kdtree in specified file", null, ConstFlags1),
            new OptionDefEnum("color_search", "set reverse colormap color search method", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { 0, "nns_iterative", "iterative search", ConstFlags1 },
                { 1, "nns_recursive", "recursive search", ConstFlags1 },
                { 2, "bruteforce", "brute-force into the palette", ConstFlags1 }
            }),
            new OptionDefBool("mean_err", "compute and print mean error", false, "False", ConstFlags1),
            new OptionDefBool("debug_accuracy", "test color search accuracy", false, "False", ConstFlags1),
        };

        [Description("Select dithering mode")]
        [DefaultValue(5)]
        public ditherEnum? dither
        {
            // A stored 3 reads back as floyd_steinberg. A stored 0 is inside the table's range but
            // has no named member in ditherEnum, so it reads back as an unnamed enum value. Null
            // stays null.
            get { return (ditherEnum?)Options.Int["dither"]; }
            set { Options.Int["dither"] = (int?)value; }
        }

        /// <summary>
        /// The member values equal the integers listed under dither in the option table, 1 through
        /// 5.
        /// </summary>
        public enum ditherEnum
        {
            [Description("Ordered 8x8 bayer dithering (deterministic)")]
            bayer = 1,
            [Description("Dithering as defined by Paul Heckbert in 1982 (simple error diffusion)")]
            heckbert = 2,
            [Description("Floyd and Steingberg dithering (error diffusion)")]
            floyd_steinberg = 3,
            [Description("Frankie Sierra dithering v2 (error diffusion)")]
            sierra2 = 4,
            [Description("Frankie Sierra dithering v2 'Lite' (error diffusion)")]
            sierra2_4a = 5,
        }

        [Description("Set scale for bayer dithering")]
        [DefaultValue(2)]
        public int? bayer_scale
        {
            // By its description this applies to bayer dithering, yet the setter writes it
            // whatever dither holds.
            get { return Options.Int["bayer_scale"]; }
            set { Options.Int["bayer_scale"] = value; }
        }

        [Description("Set frame difference mode")]
        [DefaultValue(0)]
        public diff_modeEnum? diff_mode
        {
            // diff_modeEnum names only rectangle = 1, so the default 0 reads back as
            // (diff_modeEnum)0 rather than a named member.
            get { return (diff_modeEnum?)Options.Int["diff_mode"]; }
            set { Options.Int["diff_mode"] = (int?)value; }
        }

        public enum diff_modeEnum
        {
            [Description("Process smallest different rectangle")]
            rectangle = 1,
        }

        [Description("Take new palette for each output frame")]
        [DefaultValue(false)]
        public bool? @new
        {
            // new is a C# keyword, so the property is declared as @new while the option key stays
            // the plain string "new".
            get { return Options.Bool["new"]; }
            set { Options.Bool["new"] = value; }
        }

        [Description("Set the alpha threshold for transparency")]
        [DefaultValue(128)]
        public int? alpha_threshold
        {
            // The table bounds this to 0..255, but the setter itself passes any int or null
            // straight to the store without checking.
            get { return Options.Int["alpha_threshold"]; }
            set { Options.Int["alpha_threshold"] = value; }
        }

        [Description("Use alpha channel for mapping")]
        [DefaultValue(false)]
        public bool? use_alpha
        {
            get { return Options.Bool["use_alpha"]; }
            set { Options.Bool["use_alpha"] = value; }
        }

        [Description("Save Graphviz graph of the kdtree in specified file")]
        public string debug_kdtree
        {
            // This string option has no default. Per its description, it holds the name of a file
            // that receives a graph of the kdtree.
            get { return Options.String["debug_kdtree"]; }
            set { Options.String["debug_kdtree"] = value; }
        }

        [Description("Set reverse colormap color search method")]
        [DefaultValue(0)]
        public color_searchEnum? color_search
        {
            // A stored 2 reads back as bruteforce, and the default 0 is nns_iterative.
            get { return (color_searchEnum?)Options.Int["color_search"]; }
            set { Options.Int["color_search"] = (int?)value; }
        }

        public enum color_searchEnum
        {
            [Description("Iterative search")]
            nns_iterative = 0,
            [Description("Recursive search")]
            nns_recursive = 1,
            [Description("Brute-force into the palette")]
            bruteforce = 2,
        }

        [Description("Compute and print mean error")]
        [DefaultValue(false)]
        public bool? mean_err
        {
            // This defaults to false like the other Bool options; it asks the filter to compute
            // and print a mean error.
            get { return Options.Bool["mean_err"]; }
            set { Options.Bool["mean_err"] = value; }
        }

        [Description("Test color search accuracy")]
        [DefaultValue(false)]
        public bool? debug_accuracy
        {
            // This is the last entry in the table, also defaulting to false and stored under its
            // own key in the Bool collection.
            get { return Options.Bool["debug_accuracy"]; }
            set { Options.Bool["debug_accuracy"] = value; }
        }
    }
}
