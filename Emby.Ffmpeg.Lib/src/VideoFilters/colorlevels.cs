/*
 * Wraps ffmpeg's colorlevels filter, which sets black and white points per channel on packed RGB
 * and BGR frames. It accepts 24- and 48-bit formats with and without alpha. The static constructor
 * builds sixteen double options plus the preserve enum. Each double option's name is built from a
 * channel letter (r, g, b, a), a side (i for input, o for output) and an end (min, max). The
 * instance constructor passes these definitions to VideoFilterBase. Each property maps to the
 * option named by its nameof, so property names and definition names must stay identical. preserve
 * is stored as an int and cast to and from preserveEnum in its accessors.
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
    /// Sealed and marked Serializable, so instances carry their option values through serialization
    /// of the inherited state.
    /// </summary>
    [Serializable]
    public sealed class colorlevels : VideoFilterBase
    {
        #region Constructors

        /// <summary>
        /// Every definition in the static constructor uses this flag pair, including the enum
        /// values of preserve.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        // Base Elements
        private const string ConstKey = "colorlevels";
        private const string ConstDescription = "Adjust the color levels";

        // Pins
        private static readonly InputPin[] ConstInputs =
        {
            // InputPin 0
            new VideoInputPin("default", 0, new[] { ColorFormats.bgr24, ColorFormats.bgr48, ColorFormats.bgra, ColorFormats.bgra64, ColorFormats.rgb24, ColorFormats.rgb48, ColorFormats.rgba, ColorFormats.rgba64}),

        };
        /// <summary>
        /// Lists exactly the same eight formats as the input pin, in the same order.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            // OutputPin 0
            new VideoOutputPin("default", 0, new[] { ColorFormats.bgr24, ColorFormats.bgr48, ColorFormats.bgra, ColorFormats.bgra64, ColorFormats.rgb24, ColorFormats.rgb48, ColorFormats.rgba, ColorFormats.rgba64}),
        };

        // Supports Slices
        private const bool ConstSliceThreading = true;
        // Supports Timeline
        private const bool ConstTimeline = true;
        // Supports Commands
        private const bool ConstCommands = false;

        /// <summary>
        /// Runs once per type, before the first instance, so OptionDefinitions is set before the
        /// instance constructor reads it.
        /// </summary>
        static colorlevels()
        {
            var a = new OptionDefCollection();
            // Every black and white point is bounded only by negative and positive infinity, so
            // the definitions impose no range. Only the defaults are fixed: 0 for each min and 1
            // for each max.
            a.Add(new OptionDefDouble("rimin", "set input red black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("gimin", "set input green black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("bimin", "set input blue black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("aimin", "set input alpha black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("rimax", "set input red white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("gimax", "set input green white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("bimax", "set input blue white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("aimax", "set input alpha white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            // Output points follow the input pattern. Each min defaults to 0 and each max to 1, so
            // with no options set, each channel's input pair equals its output pair.
            a.Add(new OptionDefDouble("romin", "set output red black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("gomin", "set output green black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("bomin", "set output blue black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("aomin", "set output alpha black point", 0, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("romax", "set output red white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("gomax", "set output green white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("bomax", "set output blue white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            a.Add(new OptionDefDouble("aomax", "set output alpha white point", 1, ConstFlags1, double.NegativeInfinity, double.PositiveInfinity));
            // preserve accepts 0 to 6, each number paired with a short name and a description.
            // preserveEnum below repeats these numbers, and it must keep them in step for the
            // property casts to land on the right member.
            a.Add(new OptionDefEnum("preserve", "set preserve color mode", 0, ConstFlags1, 0, 6, null, new EnumValueCollection { { 0, "none", "disabled", ConstFlags1 }, { 1, "lum", "luminance", ConstFlags1 }, { 2, "max", "max", ConstFlags1 }, { 3, "avg", "average", ConstFlags1 }, { 4, "sum", "sum", ConstFlags1 }, { 5, "nrm", "norm", ConstFlags1 }, { 6, "pwr", "power", ConstFlags1 }, }));
            OptionDefinitions = a;
        }

        /// <summary>
        /// The literals true, true, false have the same values as ConstSliceThreading,
        /// ConstTimeline and ConstCommands, in that order.
        /// </summary>
        public colorlevels()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstInputs,
                  ConstOutputs,
                  true,
                  true,
                  false,
                  OptionDefinitions)
        { }
        #endregion

        #region Option Definitions

        /// <summary>
        /// Set once by the static constructor and shared by all instances; it has only a getter, so
        /// the collection reference cannot be replaced later.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Option Properties

        [Description("Set input red black point")]
        [DefaultValue(0)]
        public double? rimin
        {
            // Reads the double option keyed "rimin". The other fifteen double properties follow
            // the same pattern, each keyed by its own name.
            get => Options.Double[nameof(rimin)];
            set => Options.Double[nameof(rimin)] = value;
        }

        [Description("Set input green black point")]
        [DefaultValue(0)]
        public double? gimin
        {
            get => Options.Double[nameof(gimin)];
            set => Options.Double[nameof(gimin)] = value;
        }

        [Description("Set input blue black point")]
        [DefaultValue(0)]
        public double? bimin
        {
            get => Options.Double[nameof(bimin)];
            set => Options.Double[nameof(bimin)] = value;
        }

        [Description("Set input alpha black point")]
        [DefaultValue(0)]
        public double? aimin
        {
            get => Options.Double[nameof(aimin)];
            set => Options.Double[nameof(aimin)] = value;
        }

        [Description("Set input red white point")]
        [DefaultValue(1)]
        public double? rimax
        {
            // The white-point properties default to 1, matching the definitions' default for every
            // max.
            get => Options.Double[nameof(rimax)];
            set => Options.Double[nameof(rimax)] = value;
        }

        [Description("Set input green white point")]
        [DefaultValue(1)]
        public double? gimax
        {
            get => Options.Double[nameof(gimax)];
            set => Options.Double[nameof(gimax)] = value;
        }

        [Description("Set input blue white point")]
        [DefaultValue(1)]
        public double? bimax
        {
            get => Options.Double[nameof(bimax)];
            set => Options.Double[nameof(bimax)] = value;
        }

        [Description("Set input alpha white point")]
        [DefaultValue(1)]
        public double? aimax
        {
            get => Options.Double[nameof(aimax)];
            set => Options.Double[nameof(aimax)] = value;
        }

        [Description("Set output red black point")]
        [DefaultValue(0)]
        public double? romin
        {
            // Output properties use the same Double store as the inputs. Only the key differs.
            get => Options.Double[nameof(romin)];
            set => Options.Double[nameof(romin)] = value;
        }

        [Description("Set output green black point")]
        [DefaultValue(0)]
        public double? gomin
        {
            get => Options.Double[nameof(gomin)];
            set => Options.Double[nameof(gomin)] = value;
        }

        [Description("Set output blue black point")]
        [DefaultValue(0)]
        public double? bomin
        {
            get => Options.Double[nameof(bomin)];
            set => Options.Double[nameof(bomin)] = value;
        }

        [Description("Set output alpha black point")]
        [DefaultValue(0)]
        public double? aomin
        {
            get => Options.Double[nameof(aomin)];
            set => Options.Double[nameof(aomin)] = value;
        }

        [Description("Set output red white point")]
        [DefaultValue(1)]
        public double? romax
        {
            get => Options.Double[nameof(romax)];
            set => Options.Double[nameof(romax)] = value;
        }

        [Description("Set output green white point")]
        [DefaultValue(1)]
        public double? gomax
        {
            get => Options.Double[nameof(gomax)];
            set => Options.Double[nameof(gomax)] = value;
        }

        [Description("Set output blue white point")]
        [DefaultValue(1)]
        public double? bomax
        {
            get => Options.Double[nameof(bomax)];
            set => Options.Double[nameof(bomax)] = value;
        }

        [Description("Set output alpha white point")]
        [DefaultValue(1)]
        public double? aomax
        {
            get => Options.Double[nameof(aomax)];
            set => Options.Double[nameof(aomax)] = value;
        }

        /// <summary>
        /// Member numbers mirror the EnumValueCollection in the static constructor. none = 0 is
        /// also the option's default.
        /// </summary>
        public enum preserveEnum
        {
            [Description("Disabled")]
            none = 0,
            [Description("Luminance")]
            lum = 1,
            [Description("Max")]
            max = 2,
            [Description("Average")]
            avg = 3,
            [Description("Sum")]
            sum = 4,
            [Description("Norm")]
            nrm = 5,
            [Description("Power")]
            pwr = 6
        }

        [Description("Set preserve color mode")]
        [DefaultValue(0)]
        public preserveEnum? preserve
        {
            // A null stored int reads back as null. Any other value is cast, so a stored 3 reads
            // as avg, and a number outside 0 to 6 becomes an unnamed preserveEnum value.
            get => Options.Int[nameof(preserve)] == null
                   ? null
                   : (preserveEnum?)Options.Int[nameof(preserve)];
            // Writing null clears the option to null. Writing preserveEnum.pwr stores the int 6.
            set => Options.Int[nameof(preserve)] = value == null ? null : (int?)value;
        }
        #endregion
    }
}
