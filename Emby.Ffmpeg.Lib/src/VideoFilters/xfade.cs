namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class xfade.
    /// </summary>
    [global::System.Serializable]
    public sealed class xfade : VideoFilterBase
    {
        /// <summary>
        /// The constant flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering;

        /// <summary>
        /// The constant key.
        /// </summary>
        private const string ConstKey = "xfade";

        /// <summary>
        /// The constant description.
        /// </summary>
        private const string ConstDescription = "Cross fade one video with another video";

        /// <summary>
        /// The inputs.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0), new VideoInputPin("xfade", 1) };

        /// <summary>
        /// The outputs.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0) };

        /// <summary>
        /// The constant slice threading.
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        /// The constant timeline.
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// The constant commands.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="xfade"/> class.
        /// </summary>
        public xfade() : base(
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
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Enum transition.
        /// </summary>
        public enum transitionEnum
        {
            /// <summary>
            /// The custom.
            /// </summary>
            [Description("Custom transition")]
            custom = -1,

            /// <summary>
            /// The fade.
            /// </summary>
            [Description("Fade transition")]
            fade = 0,

            /// <summary>
            /// The wipeleft.
            /// </summary>
            [Description("Wipe left transition")]
            wipeleft = 1,

            /// <summary>
            /// The wiperight.
            /// </summary>
            [Description("Wipe right transition")]
            wiperight = 2,

            /// <summary>
            /// The wipeup.
            /// </summary>
            [Description("Wipe up transition")]
            wipeup = 3,

            /// <summary>
            /// The wipedown.
            /// </summary>
            [Description("Wipe down transition")]
            wipedown = 4,

            /// <summary>
            /// The slideleft.
            /// </summary>
            [Description("Slide left transition")]
            slideleft = 5,

            /// <summary>
            /// The slideright.
            /// </summary>
            [Description("Slide right transition")]
            slideright = 6,

            /// <summary>
            /// The slideup.
            /// </summary>
            [Description("Slide up transition")]
            slideup = 7,

            /// <summary>
            /// The slidedown.
            /// </summary>
            [Description("Slide down transition")]
            slidedown = 8,

            /// <summary>
            /// The circlecrop.
            /// </summary>
            [Description("Circle crop transition")]
            circlecrop = 9,

            /// <summary>
            /// The rectcrop.
            /// </summary>
            [Description("Rect crop transition")]
            rectcrop = 10,

            /// <summary>
            /// The distance.
            /// </summary>
            [Description("Distance transition")]
            distance = 11,

            /// <summary>
            /// The fadeblack.
            /// </summary>
            [Description("Fadeblack transition")]
            fadeblack = 12,

            /// <summary>
            /// The fadewhite.
            /// </summary>
            [Description("Fadewhite transition")]
            fadewhite = 13,

            /// <summary>
            /// The radial.
            /// </summary>
            [Description("Radial transition")]
            radial = 14,

            /// <summary>
            /// The smoothleft.
            /// </summary>
            [Description("Smoothleft transition")]
            smoothleft = 15,

            /// <summary>
            /// The smoothright.
            /// </summary>
            [Description("Smoothright transition")]
            smoothright = 16,

            /// <summary>
            /// The smoothup.
            /// </summary>
            [Description("Smoothup transition")]
            smoothup = 17,

            /// <summary>
            /// The smoothdown.
            /// </summary>
            [Description("Smoothdown transition")]
            smoothdown = 18,

            /// <summary>
            /// The circleopen.
            /// </summary>
            [Description("Circleopen transition")]
            circleopen = 19,

            /// <summary>
            /// The circleclose.
            /// </summary>
            [Description("Circleclose transition")]
            circleclose = 20,

            /// <summary>
            /// The vertopen.
            /// </summary>
            [Description("Vert open transition")]
            vertopen = 21,

            /// <summary>
            /// The vertclose.
            /// </summary>
            [Description("Vert close transition")]
            vertclose = 22,

            /// <summary>
            /// The horzopen.
            /// </summary>
            [Description("Horz open transition")]
            horzopen = 23,

            /// <summary>
            /// The horzclose.
            /// </summary>
            [Description("Horz close transition")]
            horzclose = 24,

            /// <summary>
            /// The dissolve.
            /// </summary>
            [Description("Dissolve transition")]
            dissolve = 25,

            /// <summary>
            /// The pixelize.
            /// </summary>
            [Description("Pixelize transition")]
            pixelize = 26,

            /// <summary>
            /// The diagtl.
            /// </summary>
            [Description("Diag tl transition")]
            diagtl = 27,

            /// <summary>
            /// The diagtr.
            /// </summary>
            [Description("Diag tr transition")]
            diagtr = 28,

            /// <summary>
            /// The diagbl.
            /// </summary>
            [Description("Diag bl transition")]
            diagbl = 29,

            /// <summary>
            /// The diagbr.
            /// </summary>
            [Description("Diag br transition")]
            diagbr = 30,

            /// <summary>
            /// The hlslice.
            /// </summary>
            [Description("Hl slice transition")]
            hlslice = 31,

            /// <summary>
            /// The hrslice.
            /// </summary>
            [Description("Hr slice transition")]
            hrslice = 32,

            /// <summary>
            /// The vuslice.
            /// </summary>
            [Description("Vu slice transition")]
            vuslice = 33,

            /// <summary>
            /// The vdslice.
            /// </summary>
            [Description("Vd slice transition")]
            vdslice = 34,

            /// <summary>
            /// The hblur.
            /// </summary>
            [Description("Hblur transition")]
            hblur = 35,

            /// <summary>
            /// The fadegrays.
            /// </summary>
            [Description("Fadegrays transition")]
            fadegrays = 36,

            /// <summary>
            /// The wipetl.
            /// </summary>
            [Description("Wipe tl transition")]
            wipetl = 37,

            /// <summary>
            /// The wipetr.
            /// </summary>
            [Description("Wipe tr transition")]
            wipetr = 38,

            /// <summary>
            /// The wipebl.
            /// </summary>
            [Description("Wipe bl transition")]
            wipebl = 39,

            /// <summary>
            /// The wipebr.
            /// </summary>
            [Description("Wipe br transition")]
            wipebr = 40,

            /// <summary>
            /// The squeezeh.
            /// </summary>
            [Description("Squeeze h transition")]
            squeezeh = 41,

            /// <summary>
            /// The squeezev.
            /// </summary>
            [Description("Squeeze v transition")]
            squeezev = 42,

            /// <summary>
            /// The zoomin.
            /// </summary>
            [Description("Zoom in transition")]
            zoomin = 43,

            /// <summary>
            /// The fadefast.
            /// </summary>
            [Description("Fast fade transition")]
            fadefast = 44,

            /// <summary>
            /// The fadeslow.
            /// </summary>
            [Description("Slow fade transition")]
            fadeslow = 45,
        }

        /// <summary>
        /// Gets or sets transition.
        /// </summary>
        /// <value>The transition.</value>
        [Description("Set cross fade transition")]
        [DefaultValue(0)]
        public transitionEnum? transition
        {
            // This enum numbers custom as -1, with fade at 0 as the default and the built-in
            // transitions at 0 to 45. xfade_opencl numbers its own enum from 0 for custom, so the
            // two enums cannot be converted through their int values. Casting this fade (0) to
            // xfade_opencl.transitionEnum gives custom, and casting this custom (-1) gives no
            // member at all.
            get
            {
                var val = Options.Int["transition"];
                // Any stored int is cast without a check, so a value such as 46 returns an unnamed
                // transitionEnum, and null returns null rather than fade.
                return val == null ? (transitionEnum?)null : (transitionEnum)val;
            }

            // custom writes -1, which stays distinct from every built-in value. Inserting or
            // renumbering members would change the ints written for settings that already exist.
            set => Options.Int["transition"] = value == null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Gets or sets duration.
        /// </summary>
        /// <value>The duration.</value>
        [Description("Set cross fade duration")]
        [DefaultValue(1)]
        public TimeSpan? duration
        {
            // The duration is handled as a TimeSpan through Options.Duration, not as a raw number.
            get => Options.Duration["duration"];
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
            // offset counts from the start of the first input stream. With offset 4 s and duration
            // 1 s, the transition covers 4 s to 5 s of the first input's timeline.
            get => Options.Duration["offset"];
            set => Options.Duration["offset"] = value;
        }

        /// <summary>
        /// Gets or sets expr.
        /// </summary>
        /// <value>The expr.</value>
        [Description("Set expression for custom transition")]
        public string expr
        {
            // Per its description, expr belongs to the custom transition (-1). The setter stores
            // it whichever transition is chosen, and null is stored as null.
            get => Options.String["expr"];
            set => Options.String["expr"] = value;
        }
    }
}
