/*
 * Describes the crop video filter. Its single input and output pins accept the base class's
 * AllColorFormats, and it has eight options. Width, height and the x/y offsets are string options,
 * so they hold expression text rather than numbers. out_w and w, and likewise out_h and h, are
 * separate keys with the same description, and each property reads and writes only its own key.
 * Two nullable boolean options, keep_aspect and exact, default to false in the table. Every
 * property maps to its option through nameof.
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
    /// The crop class.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class crop : VideoFilterBase
    {
        #region Private Fields

        /// <summary>
        /// Used for all eight option definitions in this class.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "crop";
        private const string ConstDescription = "Crop the input video";
        /// <summary>
        /// Passed positionally to the base constructor as slice threading, timeline and commands.
        /// All three are false for crop.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Uses the inherited AllColorFormats list rather than a fixed list, so the input pin's
        /// format set follows whatever the base class defines.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "default",
                index: 0,
                colorFormats: AllColorFormats)
        };

        /// <summary>
        /// Same format source as the input pin, so input and output advertise identical formats.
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
        /// Initializes a new instance of the <see cref="crop" /> class.
        /// </summary>
        public crop() : base(ConstKey, ConstDescription,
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
            new OptionDefString(
                key: nameof(out_w),
                description: "set the width crop area expression",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefString(
                key: nameof(w),
                description: "set the width crop area expression",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefString(
                key: nameof(out_h),
                description: "set the height crop area expression",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefString(
                key: nameof(h),
                description: "set the height crop area expression",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefString(
                key: nameof(x),
                description: "set the x crop area expression",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefString(
                key: nameof(y),
                description: "set the y crop area expression",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefBool(
                key: nameof(keep_aspect),
                description: "keep aspect ratio",
                defaultValue: false,
                flags: ConstFlags1),

            new OptionDefBool(
                key: nameof(exact),
                description: "do exact cropping",
                defaultValue: false,
                flags: ConstFlags1)
        };

        /// <summary>
        /// Gets or sets the out w.
        /// </summary>
        /// <value>The out w.</value>
        [Description("Set the width crop area expression")]
        [DefaultValue(null)]
        public string out_w
        {
            // Stored under its own key "out_w", separate from "w". Setting this property does not
            // touch w, so the two can hold different values at once. The property does no parsing
            // or checking of the expression text.
            get => Options.String[nameof(out_w)];
            set => Options.String[nameof(out_w)] = value;
        }

        /// <summary>
        /// Gets or sets the w.
        /// </summary>
        /// <value>The w.</value>
        [Description("Set the width crop area expression")]
        [DefaultValue(null)]
        public string w
        {
            // The second width key. It has the same description as out_w but a distinct entry in
            // the option store.
            get => Options.String[nameof(w)];
            set => Options.String[nameof(w)] = value;
        }

        /// <summary>
        /// Gets or sets the out h.
        /// </summary>
        /// <value>The out h.</value>
        [Description("Set the height crop area expression")]
        [DefaultValue(null)]
        public string out_h
        {
            // Height expression under the key "out_h". It is kept separately from h in the same
            // way out_w is kept apart from w.
            get => Options.String[nameof(out_h)];
            set => Options.String[nameof(out_h)] = value;
        }

        /// <summary>
        /// Gets or sets the h.
        /// </summary>
        /// <value>The h.</value>
        [Description("Set the height crop area expression")]
        [DefaultValue(null)]
        public string h
        {
            // The second height key, stored independently of out_h.
            get => Options.String[nameof(h)];
            set => Options.String[nameof(h)] = value;
        }

        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        /// <value>The x.</value>
        [Description("Set the x crop area expression")]
        [DefaultValue(null)]
        public string x
        {
            // A string option, so the table sets no numeric range for it. Any bounds on the
            // resulting offset are not enforced in this class.
            get => Options.String[nameof(x)];
            set => Options.String[nameof(x)] = value;
        }

        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        /// <value>The y.</value>
        [Description("Set the y crop area expression")]
        [DefaultValue(null)]
        public string y
        {
            // Vertical offset expression. It is kept as text like x, with no range in its
            // definition.
            get => Options.String[nameof(y)];
            set => Options.String[nameof(y)] = value;
        }

        /// <summary>
        /// Gets or sets the keep aspect.
        /// </summary>
        /// <value>The keep aspect.</value>
        [Description("Keep aspect ratio")]
        [DefaultValue(false)]
        public bool? keep_aspect
        {
            // The type is nullable, so callers can assign null as well as true or false. What null
            // does to the stored option is decided by Options.Bool.
            get => Options.Bool[nameof(keep_aspect)];
            set => Options.Bool[nameof(keep_aspect)] = value;
        }

        /// <summary>
        /// Gets or sets the exact.
        /// </summary>
        /// <value>The exact.</value>
        [Description("Do exact cropping")]
        [DefaultValue(false)]
        public bool? exact
        {
            // Default false per both the definition and the DefaultValue attribute. The value is
            // read and written through the same Bool store as keep_aspect.
            get => Options.Bool[nameof(exact)];
            set => Options.Bool[nameof(exact)] = value;
        }

        #endregion Public Properties


    }
}
