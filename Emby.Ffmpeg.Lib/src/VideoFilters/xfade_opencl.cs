/*
 * Describes the OpenCL cross-fade filter "xfade_opencl" for the shared filter model: two video
 * inputs (main at index 0, xfade at index 1) and one output, all limited to the opencl color
 * format, with slice threading, timeline and commands all turned off. The constructor passes these
 * static pins and the static OptionDefinitions to VideoFilterBase, so every instance shares them.
 * OptionDefinitions declares five options (transition, source, kernel, duration, offset), and each
 * typed property reads or writes the per-instance Options store under the same key as its
 * definition. The transition enum here is numbered from custom = 0, so its numbers are not
 * interchangeable with xfade.transitionEnum, where custom is -1 and fade is 0.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class xfade_opencl.
    /// </summary>
    [global::System.Serializable]
    public sealed class xfade_opencl : VideoFilterBase
    {
        /// <summary>
        /// The constant flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering;

        /// <summary>
        /// The constant key.
        /// </summary>
        private const string ConstKey = "xfade_opencl";

        /// <summary>
        /// The constant description.
        /// </summary>
        private const string ConstDescription = "Cross fade one video with another video";

        /// <summary>
        /// The inputs.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "main",
                index: 0,
                colorFormats: new[] { ColorFormats.opencl }),
            new VideoInputPin(
                name: "xfade",
                index: 1,
                colorFormats: new[] { ColorFormats.opencl }),
        };

        /// <summary>
        /// The outputs.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin(
                name: "default",
                index: 0,
                colorFormats: new[] { ColorFormats.opencl }),
        };

        /// <summary>
        /// The constant slice threading.
        /// </summary>
        private const bool ConstSliceThreading = false;

        /// <summary>
        /// The constant timeline.
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// The constant commands.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="xfade_opencl"/> class.
        /// </summary>
        public xfade_opencl() : base(
            key: ConstKey,
            description: ConstDescription,
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum(
                key: "transition",
                description: "set cross fade transition",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering,
                min: 0,
                max: 9,
                values: new EnumValueCollection
                {
                    { 0, "custom", "custom transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 1, "fade", "fade transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 2, "wipeleft", "wipe left transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 3, "wiperight", "wipe right transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 4, "wipeup", "wipe up transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 5, "wipedown", "wipe down transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 6, "slideleft", "slide left transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 7, "slideright", "slide right transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 8, "slideup", "slide up transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                    { 9, "slidedown", "slide down transition", AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering },
                }),
            new OptionDefString(
                key: "source",
                description: "set OpenCL program source file for custom transition",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering),
            new OptionDefString(
                key: "kernel",
                description: "set kernel name in program file for custom transition",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering),
            new OptionDefDuration(
                key: "duration",
                description: "set cross fade duration",
                defaultValue: 1.0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering),
            new OptionDefDuration(
                key: "offset",
                description: "set cross fade start relative to first input stream",
                defaultValue: 0.0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering),
        };

        /// <summary>
        /// Enum transition.
        /// </summary>
        public enum transitionEnum
        {
            /// <summary>
            /// The custom.
            /// </summary>
            [Description("Custom transition")]
            custom = 0,

            /// <summary>
            /// The fade.
            /// </summary>
            [Description("Fade transition")]
            fade = 1,

            /// <summary>
            /// The wipeleft.
            /// </summary>
            [Description("Wipe left transition")]
            wipeleft = 2,

            /// <summary>
            /// The wiperight.
            /// </summary>
            [Description("Wipe right transition")]
            wiperight = 3,

            /// <summary>
            /// The wipeup.
            /// </summary>
            [Description("Wipe up transition")]
            wipeup = 4,

            /// <summary>
            /// The wipedown.
            /// </summary>
            [Description("Wipe down transition")]
            wipedown = 5,

            /// <summary>
            /// The slideleft.
            /// </summary>
            [Description("Slide left transition")]
            slideleft = 6,

            /// <summary>
            /// The slideright.
            /// </summary>
            [Description("Slide right transition")]
            slideright = 7,

            /// <summary>
            /// The slideup.
            /// </summary>
            [Description("Slide up transition")]
            slideup = 8,

            /// <summary>
            /// The slidedown.
            /// </summary>
            [Description("Slide down transition")]
            slidedown = 9,
        }

        /// <summary>
        /// Gets or sets transition.
        /// </summary>
        /// <value>The transition.</value>
        [Description("Set cross fade transition")]
        [DefaultValue(1)]
        public transitionEnum? transition
        {
            // Returns null when no transition has been stored, rather than substituting the
            // definition's default of 1 (fade); callers must treat null as "use the filter's
            // default".
            get
            {
                // The key must match the definition key "transition" exactly, or the getter and
                // setter would use a different slot in Options.Int than the one the definition
                // describes.
                var val = Options.Int["transition"];
                // The cast is not range-checked: a stored 3 becomes wiperight, but a stored value
                // outside 0..9 still yields a transitionEnum with no named member instead of
                // failing.
                return val == null ? (transitionEnum?)null : (transitionEnum)val;
            }

            // Writes the enum's underlying number, for example slideup becomes 8 and custom
            // becomes 0; null is passed through as a null int? so the option is left unset by this
            // property.
            set => Options.Int["transition"] = value == null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Gets or sets source.
        /// </summary>
        /// <value>The source.</value>
        [Description("Set OpenCL program source file for custom transition")]
        public string source
        {
            // Returns the stored string as is, null when unset; the definition's default is also
            // null. Per its description it only matters for the custom transition (value 0).
            get => Options.String["source"];
            // Stored without checks on content or existence of the file; pairs with kernel, which
            // names the entry point inside this program.
            set => Options.String["source"] = value;
        }

        /// <summary>
        /// Gets or sets kernel.
        /// </summary>
        /// <value>The kernel.</value>
        [Description("Set kernel name in program file for custom transition")]
        public string kernel
        {
            // Returns the kernel name used with source when transition is custom; null when unset,
            // matching the definition's null default.
            get => Options.String["kernel"];
            // Stored as given, with no check that source is also set or that the name exists in
            // that program.
            set => Options.String["kernel"] = value;
        }

        /// <summary>
        /// Gets or sets duration.
        /// </summary>
        /// <value>The duration.</value>
        [Description("Set cross fade duration")]
        [DefaultValue(1)]
        public TimeSpan? duration
        {
            // Read through the Duration view of Options under "duration"; the definition's default
            // is 1.0, which the DefaultValue(1) attribute mirrors as metadata only.
            get => Options.Duration["duration"];
            // A null value is handed to the Duration store as is, leaving the option to the
            // definition's default of 1.0.
            set => Options.Duration["duration"] = value;
        }

        /// <summary>
        /// Gets or sets offset.
        /// </summary>
        /// <value>The offset.</value>
        [Description("Set cross fade start relative to first input stream")]
        [DefaultValue(0)]
        public TimeSpan? offset
        {
            // Start of the cross fade measured from the first input stream; the definition's
            // default is 0.0, so an unset offset means the fade starts at the beginning of that
            // stream.
            get => Options.Duration["offset"];
            // Written through the same Duration store as duration, so both timing options share
            // one conversion path between TimeSpan and the filter's option value.
            set => Options.Duration["offset"] = value;
        }
    }
}
