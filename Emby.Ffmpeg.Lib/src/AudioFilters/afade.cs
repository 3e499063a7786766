using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.AudioFilters;
using Emby.Ffmpeg.Model.Features.Filters.Descriptors;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Timelines;
using Emby.Ffmpeg.Model.Features.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.OptionKinds;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class afade: AudioFilterBase
    {
        #region Public Constructors

        /// <summary>
        /// The interpolated strings give the same text as ConstKey and ConstDescription. Every
        /// constant and the option table are fixed per type, so all instances start from the same
        /// description.
        /// </summary>
        public afade() : base($"{ConstKey}", $"{ConstDescription}", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        #endregion Public Constructors
        #region Public Enums
        /// <summary>
        /// Set fade curve type
        /// </summary>
        public enum cEnum
        {
            /// <summary>
            /// No fade; keep audio as-is
            /// </summary>
            [Description("No fade; keep audio as-is")]
            nofade = -1,
            /// <summary>
            /// Linear slope
            /// </summary>
            [Description("Linear slope")]
            Linear = 0,
            /// <summary>
            /// Quarter of sine wave
            /// </summary>
            [Description("Quarter of sine wave")]
            qsin = 1,
            /// <summary>
            /// Exponential sine wave
            /// </summary>
            [Description("Exponential sine wave")]
            esin = 2,
            /// <summary>
            /// Half of sine wave
            /// </summary>
            [Description("Half of sine wave")]
            hsin = 3,
            /// <summary>
            /// Logarithmic
            /// </summary>
            [Description("Logarithmic")]
            log = 4,
            /// <summary>
            /// Inverted parabola
            /// </summary>
            [Description("Inverted parabola")]
            ipar = 5,
            /// <summary>
            /// Quadratic
            /// </summary>
            [Description("Quadratic")]
            Quadratic = 6,
            /// <summary>
            /// Cubic
            /// </summary>
            [Description("Cubic")]
            Cubic = 7,
            /// <summary>
            /// Square root
            /// </summary>
            [Description("Square root")]
            SquareRoot = 8,
            /// <summary>
            /// Cubic root
            /// </summary>
            [Description("Cubic root")]
            CubicRoot = 9,
            /// <summary>
            /// Parabola
            /// </summary>
            [Description("Parabola")]
            Parabola = 10,
            /// <summary>
            /// Exponential
            /// </summary>
            [Description("Exponential")]
            exp = 11,
            /// <summary>
            /// Inverted quarter of sine wave
            /// </summary>
            [Description("Inverted quarter of sine wave")]
            InvertedQuarterSine = 12,
            /// <summary>
            /// Inverted half of sine wave
            /// </summary>
            [Description("Inverted half of sine wave")]
            InvertedHalfSine = 13,
            /// <summary>
            /// Double-exponential seat
            /// </summary>
            [Description("Double-exponential seat")]
            dese = 14,
            /// <summary>
            /// Double-exponential sigmoid
            /// </summary>
            [Description("Double-exponential sigmoid")]
            desi = 15,
            /// <summary>
            /// Logistic sigmoid
            /// </summary>
            [Description("Logistic sigmoid")]
            losi = 16,
            /// <summary>
            /// Sine cardinal function
            /// </summary>
            [Description("Sine cardinal function")]
            sinc = 17,
            /// <summary>
            /// Inverted sine cardinal function
            /// </summary>
            [Description("Inverted sine cardinal function")]
            isinc = 18,
        }

        /// <summary>
        /// Set fade curve type
        /// </summary>
        public enum curveEnum
        {
            /// <summary>
            /// No fade; keep audio as-is
            /// </summary>
            [Description("No fade; keep audio as-is")]
            nofade = -1,
            /// <summary>
            /// Linear slope
            /// </summary>
            [Description("Linear slope")]
            Linear = 0,
            /// <summary>
            /// Quarter of sine wave
            /// </summary>
            [Description("Quarter of sine wave")]
            qsin = 1,
            /// <summary>
            /// Exponential sine wave
            /// </summary>
            [Description("Exponential sine wave")]
            esin = 2,
            /// <summary>
            /// Half of sine wave
            /// </summary>
            [Description("Half of sine wave")]
            hsin = 3,
            /// <summary>
            /// Logarithmic
            /// </summary>
            [Description("Logarithmic")]
            log = 4,
            /// <summary>
            /// Inverted parabola
            /// </summary>
            [Description("Inverted parabola")]
            ipar = 5,
            /// <summary>
            /// Quadratic
            /// </summary>
            [Description("Quadratic")]
            Quadratic = 6,
            /// <summary>
            /// Cubic
            /// </summary>
            [Description("Cubic")]
            Cubic = 7,
            /// <summary>
            /// Square root
            /// </summary>
            [Description("Square root")]
            SquareRoot = 8,
            /// <summary>
            /// Cubic root
            /// </summary>
            [Description("Cubic root")]
            CubicRoot = 9,
            /// <summary>
            /// Parabola
            /// </summary>
            [Description("Parabola")]
            Parabola = 10,
            /// <summary>
            /// Exponential
            /// </summary>
            [Description("Exponential")]
            exp = 11,
            /// <summary>
            /// Inverted quarter of sine wave
            /// </summary>
            [Description("Inverted quarter of sine wave")]
            InvertedQuarterSine = 12,
            /// <summary>
            /// Inverted half of sine wave
            /// </summary>
            [Description("Inverted half of sine wave")]
            InvertedHalfSine = 13,
            /// <summary>
            /// Double-exponential seat
            /// </summary>
            [Description("Double-exponential seat")]
            dese = 14,
            /// <summary>
            /// Double-exponential sigmoid
            /// </summary>
            [Description("Double-exponential sigmoid")]
            desi = 15,
            /// <summary>
            /// Logistic sigmoid
            /// </summary>
            [Description("Logistic sigmoid")]
            losi = 16,
            /// <summary>
            /// Sine cardinal function
            /// </summary>
            [Description("Sine cardinal function")]
            sinc = 17,
            /// <summary>
            /// Inverted sine cardinal function
            /// </summary>
            [Description("Inverted sine cardinal function")]
            isinc = 18,
        }

        /// <summary>
        /// Set the fade direction
        /// </summary>
        public enum tEnum
        {
            /// <summary>
            /// Fade-in
            /// </summary>
            [Description("Fade-in")]
            @in = 0,
            /// <summary>
            /// Fade-out
            /// </summary>
            [Description("Fade-out")]
            @out = 1,
        }

        /// <summary>
        /// Set the fade direction
        /// </summary>
        public enum typeEnum
        {
            /// <summary>
            /// Fade-in
            /// </summary>
            [Description("Fade-in")]
            @in = 0,
            /// <summary>
            /// Fade-out
            /// </summary>
            [Description("Fade-out")]
            @out = 1,
        }
        #endregion Public Enums
        #region Public Properties
        /// <summary>
        /// Set fade curve type
        /// </summary>
        [Description("Set fade curve type")]
        [DefaultValue(0)]
        public cEnum? CurveShort
        {
            // The c/curve, t/type, ss/start_sample, st/start_time, ns/nb_samples and d/duration
            // pairs are kept under separate keys, so one member never reads or updates its
            // partner. Setting both members of a pair stores two independent entries, and they can
            // disagree.
            get => (cEnum?) Options.Int["c"];

            // A null value stays null through the int? cast. Any int, including one outside the
            // enum, casts back to cEnum? without error on read, and nofade round-trips as -1.
            set =>
                Options.Int["c"] = (int?) value;
        }

        /// <summary>
        /// Set fade duration
        /// </summary>
        [Description("Set fade duration")]
        [DefaultValue(0)]
        public TimeSpan? FadeDurationShort
        {
            // The TimeSpan is stored under "d" and is not tied to "ns". Setting a duration here
            // leaves SampleCountShort and nb_samples unchanged.
            get => Options.Duration["d"];
            set => Options.Duration["d"] = value;
        }

        /// <summary>
        /// Set fade duration
        /// </summary>
        [Description("Set fade duration")]
        [DefaultValue(0)]
        public TimeSpan? duration
        {
            // The [DefaultValue] attributes on these members are metadata only and do not preset
            // what the getter returns.
            get => Options.Duration["duration"];
            set => Options.Duration["duration"] = value;
        }

        /// <summary>
        /// Set fade curve type
        /// </summary>
        [Description("Set fade curve type")]
        [DefaultValue(0)]
        public curveEnum? curve
        {
            // This is the long-name twin of CurveShort and stores under "curve" rather than "c".
            // curveEnum and cEnum share the same numbers, so a value can be copied across by
            // casting through int.
            get => (curveEnum?) Options.Int["curve"];

            set =>
                Options.Int["curve"] = (int?) value;
        }

        /// <summary>
        /// Set number of samples for fade duration
        /// </summary>
        [Description("Set number of samples for fade duration")]
        [DefaultValue(44100)]
        public long? nb_samples
        {
            // This is the long-name twin of SampleCountShort. A value set here is stored under
            // "nb_samples" only, and "ns" is left untouched.
            get => Options.Int64["nb_samples"];
            set => Options.Int64["nb_samples"] = value;
        }

        /// <summary>
        /// Set number of samples for fade duration
        /// </summary>
        [Description("Set number of samples for fade duration")]
        [DefaultValue(44100)]
        public long? SampleCountShort
        {
            // The count is in samples, not time, so its length depends on the stream rate. The
            // 44100 default lasts 1 s at 44100 Hz but about 0.919 s at 48000 Hz.
            get => Options.Int64["ns"];
            set => Options.Int64["ns"] = value;
        }

        /// <summary>
        /// Set the fade direction
        /// </summary>
        [Description("Set the fade direction")]
        [DefaultValue(0)]
        public tEnum? DirectionShort
        {
            // The cast maps 0 to in and 1 to out. Any other stored int still casts to tEnum? but
            // matches neither named member.
            get => (tEnum?) Options.Int["t"];

            set =>
                Options.Int["t"] = (int?) value;
        }

        /// <summary>
        /// Set the fade direction
        /// </summary>
        [Description("Set the fade direction")]
        [DefaultValue(0)]
        public typeEnum? FadeDirection
        {
            // This is the long-name twin of DirectionShort and stores under "type". typeEnum and
            // tEnum share values 0 and 1, so they can be converted through int.
            get => (typeEnum?) Options.Int["type"];

            set =>
                Options.Int["type"] = (int?) value;
        }

        /// <summary>
        /// Set number of first sample to start fading
        /// </summary>
        [Description("Set number of first sample to start fading")]
        [DefaultValue(0)]
        public long? start_sample
        {
            get => Options.Int64["start_sample"];
            set => Options.Int64["start_sample"] = value;
        }

        /// <summary>
        /// Set number of first sample to start fading
        /// </summary>
        [Description("Set number of first sample to start fading")]
        [DefaultValue(0)]
        public long? StartSampleShort
        {
            // This is a sample index, so its time depends on the rate. For example, 88200 starts
            // the fade at 2 s for 44100 Hz audio and at 1.8375 s for 48000 Hz audio.
            get => Options.Int64["ss"];
            set => Options.Int64["ss"] = value;
        }

        /// <summary>
        /// Set time to start fading
        /// </summary>
        [Description("Set time to start fading")]
        [DefaultValue(0)]
        public TimeSpan? start_time
        {
            // This is a time, unlike start_sample, which is a sample index. Each one is written
            // only under its own key.
            get => Options.Duration["start_time"];
            set => Options.Duration["start_time"] = value;
        }

        /// <summary>
        /// Set time to start fading
        /// </summary>
        [Description("Set time to start fading")]
        [DefaultValue(0)]
        public TimeSpan? StartTimeShort
        {
            get => Options.Duration["st"];
            set => Options.Duration["st"] = value;
        }

        #endregion Public Properties
        #region Private Constants
        /// <summary>
        /// Both pins build their sample_fmt descriptor from these flags, so a change here changes
        /// the input and output descriptors together.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        /// <summary>
        /// The key is passed to the base as the filter name and is also the owner name in both
        /// SampleFormats descriptors, so renaming it changes all three.
        /// </summary>
        private const string ConstKey = "afade";
        private const string ConstDescription = "Fade in/out input audio";

        /// <summary>
        /// The single input pin takes audio only. Its sample format list is described under the
        /// "sample_fmt" option of this filter.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new InputPin(FilterPinType.AVMEDIA_TYPE_AUDIO, true, true, false, null, null, null, new SampleFormats(ConstKey, "sample_fmt", ConstFlags1)) };
        /// <summary>
        /// The single output pin is also audio, with the same sample_fmt descriptor as the input,
        /// so the filter takes and returns audio.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new OutputPin(FilterPinType.AVMEDIA_TYPE_AUDIO, null, null, true, true, false, null, null, null, new SampleFormats(ConstKey, "sample_fmt", ConstFlags1)) };

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Only the timeline flag is true. Slice threading and commands are passed to the base as
        /// false.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        #endregion Private Constants
        #region Public Static Properties
        public static OptionDefCollection OptionDefinitions { get; }
        #endregion Public Static Properties
    }
}
