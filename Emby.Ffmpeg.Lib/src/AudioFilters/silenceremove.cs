/*
 * Describes the silenceremove audio filter as a typed object. A static collection declares each
 * option with its name, help text, default, flags and, for most, a range or an enum type. The
 * constructor hands that collection, along with the filter's key, description, pins and capability
 * flags, to AudioFilterBase. Each public property then reads and writes one entry in the base
 * class's Options store, keyed by its own name through nameof, so property names must stay equal
 * to the option names in the collection. Enum properties are stored as nullable integers and cast
 * on the way in and out.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// AudioFilter silenceremove = Remove silence
    /// </summary>
    [Serializable]
    public sealed class silenceremove : AudioFilterBase
    {
        /// <summary>
        /// Combines the FilteringParam and AudioParam flags, the same pair that every option
        /// definition below writes out in full.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam;

        /// <summary>
        /// Filter name handed first to the base constructor.
        /// </summary>
        const string ConstKey = "silenceremove";

        const string ConstDescription = "Remove silence";

        /// <summary>
        /// Empty array, so the base constructor receives no declared input pins for this filter.
        /// </summary>
        static readonly InputPin[] ConstInputs =
        {
        };

        /// <summary>
        /// Also empty, so no output pins are declared either.
        /// </summary>
        static readonly OutputPin[] ConstOutputs =
        {
        };

        /// <summary>
        /// Reaches the base constructor as the slice-threading capability; it is false here, as are
        /// the timeline and command flags that follow.
        /// </summary>
        const bool ConstSliceThreading = false;

        const bool ConstTimeline = false;

        const bool ConstCommands = false;

        // ConstOptionDefs
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                "start_periods",
                "set periods of silence parts to skip from start",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                0),
            new OptionDefDuration(
                "start_duration",
                "set start duration of non-silence part",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                9.22337201853776E+15),
            new OptionDefDouble(
                "start_threshold",
                "set threshold for start silence detection",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                null,
                null),
            new OptionDefDuration(
                "start_silence",
                "set start duration of silence part to keep",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                9.22337201853776E+15),
            new OptionDefEnum(
                "start_mode",
                "set which channel will trigger trimming from start",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                typeof(start_modeEnum)),
            new OptionDefInt(
                "stop_periods",
                "set periods of silence parts to skip from end",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                0),
            new OptionDefDuration(
                "stop_duration",
                "set stop duration of non-silence part",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                9.22337201853776E+15),
            new OptionDefDouble(
                "stop_threshold",
                "set threshold for stop silence detection",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                null,
                null),
            new OptionDefDuration(
                "stop_silence",
                "set stop duration of silence part to keep",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                9.22337201853776E+15),
            new OptionDefEnum(
                "stop_mode",
                "set which channel will trigger trimming from end",
                0,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                typeof(stop_modeEnum)),
            new OptionDefEnum(
                "detection",
                "set how silence is detected",
                1,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                typeof(detectionEnum)),
            new OptionDefDuration(
                "window",
                "set duration of window for silence detection",
                0.02,
                AvOptionFlags.FilteringParam | AvOptionFlags.AudioParam,
                0,
                9.22337201853776E+15),
        };

        /// <summary>
        /// Passes the constants and the shared static OptionDefinitions to AudioFilterBase in a
        /// fixed order: key, description, input pins, output pins, slice threading, timeline,
        /// commands, options. Every instance shares the same definitions collection.
        /// </summary>
        public silenceremove() : base(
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

        //Setup options

        /// <summary>
        /// Set periods of silence parts to skip from start
        /// </summary>
        [Description("Set periods of silence parts to skip from start")]
        [DefaultValue(0)]
        public Int32? start_periods
        {
            // Reads the Int entry keyed "start_periods". Because nameof keeps the key equal to the
            // property name, which is also the option name in OptionDefinitions, renaming the
            // property without renaming the definition would break the lookup.
            get => Options.Int[nameof(start_periods)];
            // The setter does no range check of its own and passes null through to the store
            // unchanged.
            set => Options.Int[nameof(start_periods)] = value;
        }

        /// <summary>
        /// Set start duration of non-silence part
        /// </summary>
        [Description("Set start duration of non-silence part")]
        [DefaultValue(0)]
        public TimeSpan? start_duration
        {
            // Durations move through the Duration store as nullable TimeSpan values, while the
            // definition states the default and range as plain numbers.
            get => Options.Duration[nameof(start_duration)];
            set => Options.Duration[nameof(start_duration)] = value;
        }

        /// <summary>
        /// Set threshold for start silence detection
        /// </summary>
        [Description("Set threshold for start silence detection")]
        [DefaultValue(0)]
        public Double? start_threshold
        {
            // The definition passes null for both minimum and maximum, so it declares no range for
            // this threshold.
            get => Options.Double[nameof(start_threshold)];
            set => Options.Double[nameof(start_threshold)] = value;
        }

        /// <summary>
        /// Set start duration of silence part to keep
        /// </summary>
        [Description("Set start duration of silence part to keep")]
        [DefaultValue(0)]
        public TimeSpan? start_silence
        {
            // Uses the same Duration store and key pattern as start_duration, so the two keys
            // differ only by name.
            get => Options.Duration[nameof(start_silence)];
            set => Options.Duration[nameof(start_silence)] = value;
        }

        /// <summary>
        /// Set which channel will trigger trimming from start
        /// </summary>
        [Description("Set which channel will trigger trimming from start")]
        [DefaultValue(0)]
        public start_modeEnum? start_mode
        {
            // The stored int is cast straight to start_modeEnum, so 0 reads as any, 1 reads as
            // all, and a null entry reads as null.
            get => (start_modeEnum?)Options.Int[nameof(start_mode)];
            // Casting to Int32? stores the enum's number; for example, all is stored as 1.
            set => Options.Int[nameof(start_mode)] = (Int32?)value;
        }

        /// <summary>
        /// Set periods of silence parts to skip from end
        /// </summary>
        [Description("Set periods of silence parts to skip from end")]
        [DefaultValue(0)]
        public Int32? stop_periods
        {
            // Uses the same Int store pattern as start_periods, under the key "stop_periods".
            get => Options.Int[nameof(stop_periods)];
            set => Options.Int[nameof(stop_periods)] = value;
        }

        /// <summary>
        /// Set stop duration of non-silence part
        /// </summary>
        [Description("Set stop duration of non-silence part")]
        [DefaultValue(0)]
        public TimeSpan? stop_duration
        {
            // The definition gives the same default of 0 and the same bounds as start_duration.
            get => Options.Duration[nameof(stop_duration)];
            set => Options.Duration[nameof(stop_duration)] = value;
        }

        /// <summary>
        /// Set threshold for stop silence detection
        /// </summary>
        [Description("Set threshold for stop silence detection")]
        [DefaultValue(0)]
        public Double? stop_threshold
        {
            // Like start_threshold, this option is defined with null bounds.
            get => Options.Double[nameof(stop_threshold)];
            set => Options.Double[nameof(stop_threshold)] = value;
        }

        /// <summary>
        /// Set stop duration of silence part to keep
        /// </summary>
        [Description("Set stop duration of silence part to keep")]
        [DefaultValue(0)]
        public TimeSpan? stop_silence
        {
            get => Options.Duration[nameof(stop_silence)];
            set => Options.Duration[nameof(stop_silence)] = value;
        }

        /// <summary>
        /// Set which channel will trigger trimming from end
        /// </summary>
        [Description("Set which channel will trigger trimming from end")]
        [DefaultValue(0)]
        public stop_modeEnum? stop_mode
        {
            // The integer round-trip matches start_mode: 0 reads as any and 1 as all.
            get => (stop_modeEnum?)Options.Int[nameof(stop_mode)];
            set => Options.Int[nameof(stop_mode)] = (Int32?)value;
        }

        /// <summary>
        /// Set how silence is detected
        /// </summary>
        [Description("Set how silence is detected")]
        [DefaultValue(1)]
        public detectionEnum? detection
        {
            // The definition's default is 1, which this cast maps to rms; peak is 0.
            get => (detectionEnum?)Options.Int[nameof(detection)];
            set => Options.Int[nameof(detection)] = (Int32?)value;
        }

        /// <summary>
        /// Set duration of window for silence detection
        /// </summary>
        [Description("Set duration of window for silence detection")]
        [DefaultValue(0.02)]
        public TimeSpan? window
        {
            // The definition gives this window a default of 0.02 and a lower bound of 0, and the
            // value moves through the Duration store as a TimeSpan.
            get => Options.Duration[nameof(window)];
            set => Options.Duration[nameof(window)] = value;
        }

        //Setup enums

        /// <summary>
        /// Set which channel will trigger trimming from start
        /// </summary>
        public enum start_modeEnum
        {
            /// <summary>
            /// These numbers must match what start_mode stores, because the property casts directly
            /// between this enum and Options.Int.
            /// </summary>
            [Description("The any value")]
            any = 0,

            [Description("The all value")]
            all = 1,
        }

        /// <summary>
        /// Set which channel will trigger trimming from end
        /// </summary>
        public enum stop_modeEnum
        {
            /// <summary>
            /// The same numbering applies as in start_modeEnum, and stop_mode relies on it when
            /// casting.
            /// </summary>
            [Description("The any value")]
            any = 0,

            [Description("The all value")]
            all = 1,
        }

        /// <summary>
        /// Set how silence is detected
        /// </summary>
        public enum detectionEnum
        {
            /// <summary>
            /// Use absolute values of samples
            /// </summary>
            [Description("Use absolute values of samples")]
            peak = 0,

            /// <summary>
            /// Use squared values of samples
            /// </summary>
            [Description("Use squared values of samples")]
            rms = 1,
        }
    }
}
