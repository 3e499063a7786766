/*
 * Describes ffmpeg's two-input audio cross-fade filter as a typed, serializable object. The
 * constructor hands the base class a fixed filter key, two audio input pins, one audio output pin,
 * three capability flags and the static option table, so every instance shares the same
 * definitions. Each public property reads or writes one named entry in the inherited Options
 * store. The store is typed by the option's kind, and the curve properties cast through int. Long
 * and short option names, such as nb_samples and ns, are separate definitions with separate keys
 * and separate properties.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using MediaBrowser.Model.Entities;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Part of Cross-fade two input audio streams (<see href="https://ffmpeg.org/ffmpeg-all.html#acrossfade">ffmpeg acrossfade</see>).
    /// </summary>
    [Serializable]
    public sealed class acrossfade : AudioFilterBase
    {
        /// <summary>
        /// Every option definition below carries this combined flag value, marking it as an audio
        /// filtering parameter.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        const string ConstKey = "acrossfade";
        const string ConstDescription = "Cross fade two input audio streams";

        /// <summary>
        /// The filter takes exactly two audio inputs. The first stream fades out and the second
        /// fades in. Pin order here is the order in which streams must be linked.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[]
        {
             new AudioInputPin("crossfade0"),
             new AudioInputPin("crossfade1", 1),
        };

        /// <summary>
        /// A single audio output carries the mixed result.
        /// </summary>
        static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
             new AudioOutputPin("default"),
        };

        /// <summary>
        /// All three capabilities are passed to the base constructor as false: no slice threading,
        /// no timeline support, no runtime commands.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        /// <summary>
        /// Fade shapes for the c1 option, numbered -1 to 18, which match the -1..18 range given to
        /// its OptionDefEnum. The value -1 passes audio through unfaded, and 0 (tri) is the
        /// default. The four curve enums are identical, so each option definition points at its own
        /// type.
        /// </summary>
        public enum c1Enum
        {
            [Description("No fade; keep audio as-is")]
            nofade = -1,
            [Description("Linear slope")]
            tri = 0,
            [Description("Quarter of sine wave")]
            qsin = 1,
            [Description("Exponential sine wave")]
            esin = 2,
            [Description("Half of sine wave")]
            hsin = 3,
            [Description("Logarithmic")]
            log = 4,
            [Description("Inverted parabola")]
            ipar = 5,
            [Description("Quadratic")]
            qua = 6,
            [Description("Cubic")]
            cub = 7,
            [Description("Square root")]
            squ = 8,
            [Description("Cubic root")]
            cbr = 9,
            [Description("Parabola")]
            par = 10,
            [Description("Exponential")]
            exp = 11,
            [Description("Inverted quarter of sine wave")]
            iqsin = 12,
            [Description("Inverted half of sine wave")]
            ihsin = 13,
            [Description("Double-exponential seat")]
            dese = 14,
            [Description("Double-exponential sigmoid")]
            desi = 15,
            [Description("Logistic sigmoid")]
            losi = 16,
            [Description("Sine cardinal function")]
            sinc = 17,
            [Description("Inverted sine cardinal function")]
            isinc = 18,
        }

        /// <summary>
        /// Same values as c1Enum, bound to the short c2 option for the second stream.
        /// </summary>
        public enum c2Enum
        {
            [Description("No fade; keep audio as-is")]
            nofade = -1,
            [Description("Linear slope")]
            tri = 0,
            [Description("Quarter of sine wave")]
            qsin = 1,
            [Description("Exponential sine wave")]
            esin = 2,
            [Description("Half of sine wave")]
            hsin = 3,
            [Description("Logarithmic")]
            log = 4,
            [Description("Inverted parabola")]
            ipar = 5,
            [Description("Quadratic")]
            qua = 6,
            [Description("Cubic")]
            cub = 7,
            [Description("Square root")]
            squ = 8,
            [Description("Cubic root")]
            cbr = 9,
            [Description("Parabola")]
            par = 10,
            [Description("Exponential")]
            exp = 11,
            [Description("Inverted quarter of sine wave")]
            iqsin = 12,
            [Description("Inverted half of sine wave")]
            ihsin = 13,
            [Description("Double-exponential seat")]
            dese = 14,
            [Description("Double-exponential sigmoid")]
            desi = 15,
            [Description("Logistic sigmoid")]
            losi = 16,
            [Description("Sine cardinal function")]
            sinc = 17,
            [Description("Inverted sine cardinal function")]
            isinc = 18,
        }

        /// <summary>
        /// Same values as c1Enum, bound to the long curve1 option for the first stream.
        /// </summary>
        public enum curve1Enum
        {
            [Description("No fade; keep audio as-is")]
            nofade = -1,
            [Description("Linear slope")]
            tri = 0,
            [Description("Quarter of sine wave")]
            qsin = 1,
            [Description("Exponential sine wave")]
            esin = 2,
            [Description("Half of sine wave")]
            hsin = 3,
            [Description("Logarithmic")]
            log = 4,
            [Description("Inverted parabola")]
            ipar = 5,
            [Description("Quadratic")]
            qua = 6,
            [Description("Cubic")]
            cub = 7,
            [Description("Square root")]
            squ = 8,
            [Description("Cubic root")]
            cbr = 9,
            [Description("Parabola")]
            par = 10,
            [Description("Exponential")]
            exp = 11,
            [Description("Inverted quarter of sine wave")]
            iqsin = 12,
            [Description("Inverted half of sine wave")]
            ihsin = 13,
            [Description("Double-exponential seat")]
            dese = 14,
            [Description("Double-exponential sigmoid")]
            desi = 15,
            [Description("Logistic sigmoid")]
            losi = 16,
            [Description("Sine cardinal function")]
            sinc = 17,
            [Description("Inverted sine cardinal function")]
            isinc = 18,
        }

        /// <summary>
        /// Same values as c1Enum, bound to the long curve2 option.
        /// </summary>
        public enum curve2Enum
        {
            [Description("No fade; keep audio as-is")]
            nofade = -1,
            [Description("Linear slope")]
            tri = 0,
            [Description("Quarter of sine wave")]
            qsin = 1,
            [Description("Exponential sine wave")]
            esin = 2,
            [Description("Half of sine wave")]
            hsin = 3,
            [Description("Logarithmic")]
            log = 4,
            [Description("Inverted parabola")]
            ipar = 5,
            [Description("Quadratic")]
            qua = 6,
            [Description("Cubic")]
            cub = 7,
            [Description("Square root")]
            squ = 8,
            [Description("Cubic root")]
            cbr = 9,
            [Description("Parabola")]
            par = 10,
            [Description("Exponential")]
            exp = 11,
            [Description("Inverted quarter of sine wave")]
            iqsin = 12,
            [Description("Inverted half of sine wave")]
            ihsin = 13,
            [Description("Double-exponential seat")]
            dese = 14,
            [Description("Double-exponential sigmoid")]
            desi = 15,
            [Description("Logistic sigmoid")]
            losi = 16,
            [Description("Sine cardinal function")]
            sinc = 17,
            [Description("Inverted sine cardinal function")]
            isinc = 18,
        }

/// <summary>
/// Static fields, including OptionDefinitions, are initialized before any instance is built, so the
/// base class always receives a fully populated option table.
/// </summary>
public acrossfade() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
{
}

/// <summary>
/// Static option table shared by all instances, with each entry giving name, help text, default,
/// flags and, where present, minimum and maximum. Sample counts default to 44100 with a range of 1
/// to int.MaxValue. Durations are TimeSpan ticks of 100 ns: the default is 0, and the maximum of
/// 60,000,000,000 ticks is 6,000 s, or 100 minutes. Curve options default to 0 and accept -1 to 18.
/// </summary>
public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
{
new OptionDefInt("nb_samples", "set number of samples for cross fade duration", 44100, ConstFlags1, 1, int.MaxValue)
,new OptionDefInt("ns", "set number of samples for cross fade duration", 44100, ConstFlags1, 1, int.MaxValue)
,new OptionDefDuration("duration", "set cross fade duration", new TimeSpan(0), ConstFlags1, new TimeSpan(0), new TimeSpan(60000000000))
,new OptionDefDuration("d", "set cross fade duration", new TimeSpan(0), ConstFlags1, new TimeSpan(0), new TimeSpan(60000000000))
,new OptionDefBool("overlap", "overlap 1st stream end with 2nd stream start", true, ConstFlags1)
,new OptionDefBool("o", "overlap 1st stream end with 2nd stream start", true, ConstFlags1)
,new OptionDefEnum("curve1", "set fade curve type for 1st stream", 0, ConstFlags1, -1, 18, typeof(curve1Enum))
,new OptionDefEnum("c1", "set fade curve type for 1st stream", 0, ConstFlags1, -1, 18, typeof(c1Enum))
,new OptionDefEnum("curve2", "set fade curve type for 2nd stream", 0, ConstFlags1, -1, 18, typeof(curve2Enum))
,new OptionDefEnum("c2", "set fade curve type for 2nd stream", 0, ConstFlags1, -1, 18, typeof(c2Enum))
};


        /// <summary>
        /// Set number of samples for cross fade duration.
        /// </summary>
        [Description("Set number of samples for cross fade duration")]
        [DefaultValue(44100)]
        public int? nb_samples
        {
            // Reads and writes only the nb_samples key. A value stored through the ns property is
            // held under a different key and is not seen here.
            get => Options.Int["nb_samples"];
            set => Options.Int["nb_samples"] = value;
        }

        /// <summary>
        /// Set number of samples for cross fade duration.
        /// </summary>
        [Description("Set number of samples for cross fade duration")]
        [DefaultValue(44100)]
        public int? ns
        {
            // Short-name counterpart of nb_samples, stored under its own key.
            get => Options.Int["ns"];
            set => Options.Int["ns"] = value;
        }

        /// <summary>
        /// Set cross fade duration.
        /// </summary>
        [Description("Set cross fade duration")]
        [DefaultValue(0)]
        public TimeSpan? duration
        {
            // A nullable TimeSpan, checked against the 0 to 100 minute range of its definition.
            // Read and written only under the duration key.
            get => Options.Duration["duration"];
            set => Options.Duration["duration"] = value;
        }

        /// <summary>
        /// Set cross fade duration.
        /// </summary>
        [Description("Set cross fade duration")]
        [DefaultValue(0)]
        public TimeSpan? d
        {
            // Short-name counterpart of duration under the key d.
            get => Options.Duration["d"];
            set => Options.Duration["d"] = value;
        }

        /// <summary>
        /// Overlap 1st stream end with 2nd stream start.
        /// </summary>
        [Description("Overlap 1st stream end with 2nd stream start")]
        [DefaultValue(true)]
        public bool? overlap
        {
            // Defaults to true in its definition. The o property keeps a separate value.
            get => Options.Bool["overlap"];
            set => Options.Bool["overlap"] = value;
        }

        /// <summary>
        /// Overlap 1st stream end with 2nd stream start.
        /// </summary>
        [Description("Overlap 1st stream end with 2nd stream start")]
        [DefaultValue(true)]
        public bool? o
        {
            get => Options.Bool["o"];
            set => Options.Bool["o"] = value;
        }

        /// <summary>
        /// Set fade curve type for 1st stream.
        /// </summary>
        [Description("Set fade curve type for 1st stream")]
        [DefaultValue(0)]
        public curve1Enum? curve1
        {
            // The value is stored as int? and cast on each access. Null stays null, and an int
            // outside the enum's named values still casts without error in C#, so range checking
            // rests on the definition's -1..18 bounds.
            get => (curve1Enum?)Options.Int["curve1"];
            set => Options.Int["curve1"] = (int?)value;
        }

        /// <summary>
        /// Set fade curve type for 1st stream.
        /// </summary>
        [Description("Set fade curve type for 1st stream")]
        [DefaultValue(0)]
        public c1Enum? c1
        {
            // Same int-backed cast as curve1, under the key c1.
            get => (c1Enum?)Options.Int["c1"];
            set => Options.Int["c1"] = (int?)value;
        }

        /// <summary>
        /// Set fade curve type for 2nd stream.
        /// </summary>
        [Description("Set fade curve type for 2nd stream")]
        [DefaultValue(0)]
        public curve2Enum? curve2
        {
            // Second-stream curve, stored as int? under the key curve2 and cast on access.
            get => (curve2Enum?)Options.Int["curve2"];
            set => Options.Int["curve2"] = (int?)value;
        }

        /// <summary>
        /// Set fade curve type for 2nd stream.
        /// </summary>
        [Description("Set fade curve type for 2nd stream")]
        [DefaultValue(0)]
        public c2Enum? c2
        {
            // Short-name counterpart of curve2, stored under the key c2.
            get => (c2Enum?)Options.Int["c2"];
            set => Options.Int["c2"] = (int?)value;
        }

    }
}
