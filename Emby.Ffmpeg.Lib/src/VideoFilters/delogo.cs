/*
 * Exposes the delogo video filter's options as typed properties over the instance Options store.
 * Four string properties, x, y, w and h, describe the logo rectangle, and a nullable bool, show,
 * controls whether the delogo area is shown. Each property uses nameof for its key, so its getter,
 * its setter and the name under which the value is stored always match. The constructor hands the
 * key, description, pins, capability flags and the static OptionDefinitions to the base class.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// ffmpeg delogo filter class
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed partial class delogo : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "delogo";
        private const string ConstDescription = "Remove logo from input video";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Of the three capability flags, only timeline support is declared here; slice threading
        /// and commands stay off.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="delogo"/> class.
        /// </summary>
        public delogo()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the available option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Set logo x position
        /// </summary>
        [Description("Set logo x position")]
        [DefaultValue(null)]
        public string x
        {
            // Position and size are stored as strings rather than numbers, so any text can be
            // stored, and nothing here checks that it parses as a number.
            get => Options.String[nameof(x)];
            set => Options.String[nameof(x)] = value;
        }
        
        /// <summary>
        /// Set logo y position
        /// </summary>
        [Description("Set logo y position")]
        [DefaultValue(null)]
        public string y
        {
            get => Options.String[nameof(y)];
            set => Options.String[nameof(y)] = value;
        }
        
        /// <summary>
        /// Set logo width
        /// </summary>
        [Description("Set logo width")]
        [DefaultValue(null)]
        public string w
        {
            get => Options.String[nameof(w)];
            set => Options.String[nameof(w)] = value;
        }
        
        /// <summary>
        /// Set logo height
        /// </summary>
        [Description("Set logo height")]
        [DefaultValue(null)]
        public string h
        {
            // Width and height pair with x and y to bound the area, and all four carry a null
            // DefaultValue, meaning no preset rectangle.
            get => Options.String[nameof(h)];
            set => Options.String[nameof(h)] = value;
        }
        
        /// <summary>
        /// Show delogo area
        /// </summary>
        [Description("Show delogo area")]
        [DefaultValue(false)]
        public bool? show
        {
            // This value lives in the Bool collection, so unlike the rectangle values it holds a
            // three-state bool?: true, false or null.
            get => Options.Bool[nameof(show)];
            set => Options.Bool[nameof(show)] = value;
        }
    }
}
