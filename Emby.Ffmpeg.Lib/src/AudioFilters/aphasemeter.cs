/*
 * Describes an audio-to-video phase meter filter as static metadata and exposes its settings as
 * typed properties. The public constructor hands the key, description, pin lists, capability flags
 * and the shared option definitions to AudioFilterBase, so every instance shares the same static
 * arrays and collection. Each property reads or writes one entry of the base class's Options
 * store. The entry is picked by a typed indexer (VideoRate, ImageSize, Int, String, Bool, Float,
 * Duration) and a key that matches a definition name below. Short names such as r, s, t, a and d
 * are keys separate from their long counterparts, and each property touches only its own key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class aphasemeter : AudioFilterBase
    {
        #region Constructors

        /// <summary>
        /// Every argument is a static member, initialized before any instance exists, so the base
        /// constructor never receives an unset value.
        /// </summary>
        public aphasemeter()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Static Definitions

        /// <summary>
        /// Tags the options as filtering options and as video parameters; all sixteen definitions
        /// below share this one flag set.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "aphasemeter";
        private const string ConstDescription = "Convert input audio to phase meter video output";

        /// <summary>
        /// The only input is pin 0, and it accepts just the FLT sample format, so the graph must
        /// supply that format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] {SampleFormats.FLT})
        };

        /// <summary>
        /// The single output is a dynamic pin with no name at index 0, unlike the fixed audio
        /// output pins of the other filters here.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new DynamicOutputPin(null, 0)
        };

        /// <summary>
        /// Slice threading, timeline support and runtime commands are all turned off for this
        /// filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Each definition name is the key its property uses in Options, so renaming only one side
        /// breaks the pairing. Rate and size have null defaults. The contrasts are bounded 0–255
        /// with defaults 2, 7 and 1. Tolerance runs 0–1 with default 0, angle runs 90–180 with
        /// default 170, and duration defaults to 2.0 seconds.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
            new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
            new OptionDefImageSize("size", "set video size", null, ConstFlags1),
            new OptionDefImageSize("s", "set video size", null, ConstFlags1),
            new OptionDefInt("rc", "set red contrast", 2, ConstFlags1, 0, 255),
            new OptionDefInt("gc", "set green contrast", 7, ConstFlags1, 0, 255),
            new OptionDefInt("bc", "set blue contrast", 1, ConstFlags1, 0, 255),
            new OptionDefString("mpc", "set median phase color", null, ConstFlags1),
            new OptionDefBool("video", "set video output", true, "True", ConstFlags1),
            new OptionDefBool("phasing", "set mono and out-of-phase detection output", false, "False", ConstFlags1),
            new OptionDefFloat("tolerance", "set phase tolerance for mono detection", 0.0f, ConstFlags1, 0.0f, 1.0f),
            new OptionDefFloat("t", "set phase tolerance for mono detection", 0.0f, ConstFlags1, 0.0f, 1.0f),
            new OptionDefFloat("angle", "set angle threshold for out-of-phase detection", 170.0f, ConstFlags1, 90.0f, 180.0f),
            new OptionDefFloat("a","set angle threshold for out-of-phase detection", 170.0f, ConstFlags1, 90.0f, 180.0f),
            new OptionDefDuration("duration", "set minimum mono or out-of-phase duration in seconds", 2.0, ConstFlags1),
            new OptionDefDuration("d", "set minimum mono or out-of-phase duration in seconds", 2.0, ConstFlags1),
        };

        #endregion

        /// <summary>
        /// Null means unset; a value such as 25/1 is stored under the "rate" key through the
        /// VideoRate indexer.
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate
        {
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
        }

        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? r
        {
            get => Options.VideoRate["r"];
            set => Options.VideoRate["r"] = value;
        }

        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            get => Options.ImageSize["size"];
            set => Options.ImageSize["size"] = value;
        }

        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s
        {
            get => Options.ImageSize["s"];
            set => Options.ImageSize["s"] = value;
        }
        
        /// <summary>
        /// The definition limits this to 0–255, and its default of 2 matches the attribute; gc and
        /// bc follow the same rule with defaults 7 and 1.
        /// </summary>
        [Description("Set red contrast")]
        [DefaultValue(2)]
        public int? rc
        {
            get => Options.Int["rc"];
            set => Options.Int["rc"] = value;
        }

        [Description("Set green contrast")]
        [DefaultValue(7)]
        public int? gc
        {
            get => Options.Int["gc"];
            set => Options.Int["gc"] = value;
        }

        [Description("Set blue contrast")]
        [DefaultValue(1)]
        public int? bc
        {
            get => Options.Int["bc"];
            set => Options.Int["bc"] = value;
        }

        /// <summary>
        /// Free-form color text with no default; the definition applies no format check of its own.
        /// </summary>
        [Description("Set median phase color")]
        [DefaultValue(null)]
        public string mpc
        {
            get => Options.String["mpc"];
            set => Options.String["mpc"] = value;
        }

        /// <summary>
        /// video and phasing are independent switches, defaulting to true and false respectively.
        /// </summary>
        [Description("Set video output")]
        [DefaultValue(true)]
        public bool? video
        {
            get => Options.Bool["video"];
            set => Options.Bool["video"] = value;
        }

        [Description("Set mono and out-of-phase detection output")]
        [DefaultValue(false)]
        public bool? phasing
        {
            get => Options.Bool["phasing"];
            set => Options.Bool["phasing"] = value;
        }

        /// <summary>
        /// Accepted range is 0 to 1 with default 0; t has an identical definition under its own
        /// key.
        /// </summary>
        [Description("Set phase tolerance for mono detection")]
        [DefaultValue(0)]
        public float? tolerance
        {
            get => Options.Float["tolerance"];
            set => Options.Float["tolerance"] = value;
        }

        [Description("Set phase tolerance for mono detection")]
        [DefaultValue(0)]
        public float? t
        {
            get => Options.Float["t"];
            set => Options.Float["t"] = value;
        }

        /// <summary>
        /// Accepted range is 90 to 180 with default 170; a has an identical definition under its
        /// own key.
        /// </summary>
        [Description("Set angle threshold for out-of-phase detection")]
        [DefaultValue(170)]
        public float? angle
        {
            get => Options.Float["angle"];
            set => Options.Float["angle"] = value;
        }

        [Description("Set angle threshold for out-of-phase detection")]
        [DefaultValue(170)]
        public float? a
        {
            get => Options.Float["a"];
            set => Options.Float["a"] = value;
        }

        /// <summary>
        /// The definition sets no bounds and defaults to 2.0 seconds. The value is held as a
        /// TimeSpan, so two seconds is TimeSpan.FromSeconds(2).
        /// </summary>
        [Description("Set minimum mono or out-of-phase duration in seconds")]
        [DefaultValue(2)]
        public TimeSpan? duration
        {
            get => Options.Duration["duration"];
            set => Options.Duration["duration"] = value;
        }

        [Description("Set minimum mono or out-of-phase duration in seconds")]
        [DefaultValue(2)]
        public TimeSpan? d
        {
            get => Options.Duration["d"];
            set => Options.Duration["d"] = value;
        }
    }
}
