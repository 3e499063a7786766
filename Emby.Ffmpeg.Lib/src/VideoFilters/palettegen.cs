/*
 * Describes the palettegen video filter to the filter model. It has one bgra video input, one bgra
 * output, and a static table of option definitions that goes to the base constructor. Each typed
 * property reads and writes the instance's Options store by the same string key used in that
 * table, so the key strings in the table and in the accessors must stay identical. Enum-valued
 * options are stored as integers and cast only at the property boundary.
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
    /// The constructor takes no arguments, so every instance carries the same key, description,
    /// pins and option table, and instances differ only in option values set afterwards.
    /// </summary>
    [Serializable]
    public sealed class palettegen : VideoFilterBase
    {
        //Command flags
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

        //Filter info
        private const string ConstKey = "palettegen";
        private const string ConstDescription = "Find the optimal palette for a given stream";
        /// <summary>
        /// The pin name "default" and index 0 identify the single input, and both this pin and the
        /// output list bgra as their only accepted format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.bgra }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.bgra }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public palettegen() : base(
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
        /// This table is static, shared by all instances and passed to the base constructor.
        /// max_colors is bounded to 4..256 with default 256, and stats_mode to 0..2 with default 0,
        /// which line up with the three members of stats_modeEnum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("max_colors", "set the maximum number of colors to use in the palette", 256, ConstFlags1, 4, 256),
            new OptionDefBool("reserve_transparent", "reserve a palette entry for transparency", true, "True", ConstFlags1),
            new OptionDefColor("transparency_color", "set a background color for transparency", null, ConstFlags1),
            new OptionDefEnum("stats_mode", "set statistics mode", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { 0, "full", "compute full frame histograms", ConstFlags1 },
                { 1, "diff", "compute histograms only for the part that differs from previous frame", ConstFlags1 },
                { 2, "single", "compute new histogram for each frame", ConstFlags1 }
            }),
            new OptionDefBool("use_alpha", "create a palette including alpha values", false, "False", ConstFlags1),
        };

        [Description("Set the maximum number of colors to use in the palette")]
        [DefaultValue(256)]
        public int? max_colors
        {
            // The result can be null since the property is int?. The DefaultValue attribute only
            // describes 256 to component-model consumers and does not assign it.
            get { return Options.Int["max_colors"]; }
            set { Options.Int["max_colors"] = value; }
        }

        [Description("Reserve a palette entry for transparency")]
        [DefaultValue(true)]
        public bool? reserve_transparent
        {
            get { return Options.Bool["reserve_transparent"]; }
            set { Options.Bool["reserve_transparent"] = value; }
        }

        [Description("Set a background color for transparency")]
        [DefaultValue(null)]
        public string transparency_color
        {
            // The property exposes a string but goes through the Color collection rather than
            // String, and the table gives this option no default color.
            get { return Options.Color["transparency_color"]; }
            set { Options.Color["transparency_color"] = value; }
        }

        [Description("Set statistics mode")]
        [DefaultValue(0)]
        public stats_modeEnum? stats_mode
        {
            // The stored int is cast to the enum, so a stored 1 reads back as diff. A null entry
            // stays null rather than becoming full.
            get { return (stats_modeEnum?)Options.Int["stats_mode"]; }
            set { Options.Int["stats_mode"] = (int?)value; }
        }

        public enum stats_modeEnum
        {
            [Description("Compute full frame histograms")]
            full = 0,
            [Description("Compute histograms only for the part that differs from previous frame")]
            diff = 1,
            [Description("Compute new histogram for each frame")]
            single = 2,
        }

        [Description("Create a palette including alpha values")]
        [DefaultValue(false)]
        public bool? use_alpha
        {
            // The table default is false, and a null from the Bool store is passed through
            // unchanged as bool?.
            get { return Options.Bool["use_alpha"]; }
            set { Options.Bool["use_alpha"] = value; }
        }
    }
}
