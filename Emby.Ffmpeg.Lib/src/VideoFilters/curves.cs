/*
 * Describes the curves video filter. It sets slice threading and timeline true and commands false,
 * and both pins accept AllColorFormats. The option table has one enum preset, ranging from 0 to 10
 * with default 0, and eleven string options. The strings are long and short names for master, red,
 * green and blue points, each a separate key, plus all, psfile and plot. Each property maps to its
 * own key via nameof. preset is stored as an int and cast to and from presetEnum, so its integer
 * values must line up with the table.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// The curves class.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class curves : VideoFilterBase
    {
        #region Private Fields

        /// <summary>
        /// Used for every option definition and every preset enum entry in this class.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "curves";
        private const string ConstDescription = "Adjust components curves";
        /// <summary>
        /// This is the only filter in these files with slice threading enabled. Timeline is enabled
        /// too, and these booleans reach the base constructor by position.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Single "default" pin at index 0 using the inherited format list.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "default",
                index: 0,
                colorFormats: AllColorFormats)
        };

        /// <summary>
        /// Same format list as the input pin.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin(
                name: "default",
                index: 0,
                colorFormats: AllColorFormats)
        };

        #endregion Private Fields

        #region Public Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="curves" /> class.
        /// </summary>
        public curves() : base(ConstKey, ConstDescription,
            ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum(
                key: nameof(preset),
                description: "select a color curves preset",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 10,
                type: null,
                values: new EnumValueCollection{
                    {0, nameof(presetEnum.none), "", ConstFlags1 },
                    {1, nameof(presetEnum.color_negative), "", ConstFlags1 },
                    {2, nameof(presetEnum.cross_process), "", ConstFlags1 },
                    {3, nameof(presetEnum.darker), "", ConstFlags1 },
                    {4, nameof(presetEnum.increase_contrast), "", ConstFlags1 },
                    {5, nameof(presetEnum.lighter), "", ConstFlags1 },
                    {6, nameof(presetEnum.linear_contrast), "", ConstFlags1 },
                    {7, nameof(presetEnum.medium_contrast), "", ConstFlags1 },
                    {8, nameof(presetEnum.negative), "", ConstFlags1 },
                    {9, nameof(presetEnum.strong_contrast), "", ConstFlags1 },
                    {10, nameof(presetEnum.vintage), "", ConstFlags1 }}),

            new OptionDefString(
                key: nameof(master),
                description: "set master points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(m),
                description: "set master points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(red),
                description: "set red points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(r),
                description: "set red points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(green),
                description: "set green points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(g),
                description: "set green points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(blue),
                description: "set blue points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(b),
                description: "set blue points coordinates",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(all),
                description: "set points coordinates for all components",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(psfile),
                description: "set Photoshop curves file name",
                defaultValue: null,
                flags: ConstFlags1),

            new OptionDefString(
                key: nameof(plot),
                description: "save Gnuplot script of the curves in specified file",
                defaultValue: null,
                flags: ConstFlags1)
        };

        /// <summary>
        /// Gets or sets the preset.
        /// </summary>
        /// <value>The preset.</value>
        [Description("Select a color curves preset")]
        [DefaultValue(0)]
        public presetEnum? preset
        {
            // A plain cast between int and presetEnum. presetEnum uses implicit numbering, so
            // member position decides the value. For example, vintage is the eleventh member,
            // giving 10, which matches the table's entry {10, vintage}. Reordering or inserting
            // members would shift these values away from the table.
            get => (presetEnum?)Options.Int[nameof(preset)];
            set => Options.Int[nameof(preset)] = (int?)value;
        }

        /// <summary>
        /// Gets or sets the master.
        /// </summary>
        /// <value>The master.</value>
        [Description("Set master points coordinates")]
        // NoDefaultValue
        public string master
        {
            // Stored under "master", a different key from "m". Assigning one does not change the
            // other.
            get => Options.String[nameof(master)];
            set => Options.String[nameof(master)] = value;
        }

        /// <summary>
        /// Gets or sets the m.
        /// </summary>
        /// <value>The m.</value>
        [Description("Set master points coordinates")]
        // NoDefaultValue
        public string m
        {
            // Short-name key for the master points. It is held independently of master in the
            // option store.
            get => Options.String[nameof(m)];
            set => Options.String[nameof(m)] = value;
        }

        /// <summary>
        /// Gets or sets the red.
        /// </summary>
        /// <value>The red.</value>
        [Description("Set red points coordinates")]
        // NoDefaultValue
        public string red
        {
            // Red points text under "red", kept apart from "r".
            get => Options.String[nameof(red)];
            set => Options.String[nameof(red)] = value;
        }

        /// <summary>
        /// Gets or sets the r.
        /// </summary>
        /// <value>The r.</value>
        [Description("Set red points coordinates")]
        // NoDefaultValue
        public string r
        {
            // Its own key "r". Setting it leaves red as it was.
            get => Options.String[nameof(r)];
            set => Options.String[nameof(r)] = value;
        }

        /// <summary>
        /// Gets or sets the green.
        /// </summary>
        /// <value>The green.</value>
        [Description("Set green points coordinates")]
        // NoDefaultValue
        public string green
        {
            // Green points under "green", separate from "g".
            get => Options.String[nameof(green)];
            set => Options.String[nameof(green)] = value;
        }

        /// <summary>
        /// Gets or sets the g.
        /// </summary>
        /// <value>The g.</value>
        [Description("Set green points coordinates")]
        // NoDefaultValue
        public string g
        {
            // Key "g", independent of green.
            get => Options.String[nameof(g)];
            set => Options.String[nameof(g)] = value;
        }

        /// <summary>
        /// Gets or sets the blue.
        /// </summary>
        /// <value>The blue.</value>
        [Description("Set blue points coordinates")]
        // NoDefaultValue
        public string blue
        {
            // Blue points under "blue", separate from "b".
            get => Options.String[nameof(blue)];
            set => Options.String[nameof(blue)] = value;
        }

        /// <summary>
        /// Gets or sets the b.
        /// </summary>
        /// <value>The b.</value>
        [Description("Set blue points coordinates")]
        // NoDefaultValue
        public string b
        {
            // Key "b", independent of blue.
            get => Options.String[nameof(b)];
            set => Options.String[nameof(b)] = value;
        }

        /// <summary>
        /// Gets or sets all.
        /// </summary>
        /// <value>All.</value>
        [Description("Set points coordinates for all components")]
        // NoDefaultValue
        public string all
        {
            // Its own key "all", separate from the per-channel keys. Nothing in this class merges
            // it with them.
            get => Options.String[nameof(all)];
            set => Options.String[nameof(all)] = value;
        }

        /// <summary>
        /// Gets or sets the Photoshop file.
        /// </summary>
        /// <value>The psfile.</value>
        [Description("Set Photoshop curves file name")]
        // NoDefaultValue
        public string psfile
        {
            // Only stores the file name string. Nothing in this class opens or reads the file.
            get => Options.String[nameof(psfile)];
            set => Options.String[nameof(psfile)] = value;
        }

        /// <summary>
        /// Gets or sets the plot.
        /// </summary>
        /// <value>The plot.</value>
        [Description("Save Gnuplot script of the curves in specified file")]
        // NoDefaultValue
        public string plot
        {
            // Holds an output file name as a string. Nothing in this class writes to that file.
            get => Options.String[nameof(plot)];
            set => Options.String[nameof(plot)] = value;
        }

        #endregion Public Properties

        #region Public Enums

        /// <summary>
        /// Members have no explicit values, so none through vintage are numbered 0 through 10 in
        /// declaration order. The preset definition's EnumValueCollection relies on that order.
        /// </summary>
        public enum presetEnum
        {
            /// <summary>
            /// The none value
            /// </summary>
            [Description("The none value")]
            none,

            /// <summary>
            /// The color_negative value
            /// </summary>
            [Description("The color_negative value")]
            color_negative,

            /// <summary>
            /// The cross_process value
            /// </summary>
            [Description("The cross_process value")]
            cross_process,

            /// <summary>
            /// The darker value
            /// </summary>
            [Description("The darker value")]
            darker,

            /// <summary>
            /// The increase_contrast value
            /// </summary>
            [Description("The increase_contrast value")]
            increase_contrast,

            /// <summary>
            /// The lighter value
            /// </summary>
            [Description("The lighter value")]
            lighter,

            /// <summary>
            /// The linear_contrast value
            /// </summary>
            [Description("The linear_contrast value")]
            linear_contrast,

            /// <summary>
            /// The medium_contrast value
            /// </summary>
            [Description("The medium_contrast value")]
            medium_contrast,

            /// <summary>
            /// The negative value
            /// </summary>
            [Description("The negative value")]
            negative,

            /// <summary>
            /// The strong_contrast value
            /// </summary>
            [Description("The strong_contrast value")]
            strong_contrast,

            /// <summary>
            /// The vintage value
            /// </summary>
            [Description("The vintage value")]
            vintage,

        }

        #endregion Public Enums
    }
}
