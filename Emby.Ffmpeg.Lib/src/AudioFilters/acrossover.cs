/*
 * Describes ffmpeg's band-splitting crossover filter as a serializable filter object. It has one
 * audio input limited to planar float or double samples and a dynamic output pin in place of a
 * fixed output list. The constructor passes the static option table to the base class. Each
 * property maps one option name onto the inherited typed Options store, and the enum-typed
 * properties store plain ints. The split and gain options are free-form strings that this class
 * passes through without parsing.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Part of Split audio into per-bands streams (<see href="https://ffmpeg.org/ffmpeg-all.html#acrossover">ffmpeg acrossover</see>).
    /// </summary>
    [Serializable]
    public sealed class acrossover : AudioFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        const string ConstKey = "acrossover";
        const string ConstDescription = "Split audio into per-bands streams";

        /// <summary>
        /// Only the FLTP and DBLP sample formats are listed for the single input, so other formats
        /// are not declared as accepted here.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[]
        {
             new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP, SampleFormats.DBLP }),
        };

        /// <summary>
        /// No fixed output list is declared; a single DynamicOutputPin is given, so the count of
        /// outputs is not set in this class.
        /// </summary>
        static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
             new DynamicOutputPin(),
        };

        /// <summary>
        /// Unlike acrossfade, slice threading is reported as supported.
        /// </summary>
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        /// <summary>
        /// Each step adds two to the filter order and 12 dB per octave to the slope. Value n maps
        /// to order 2(n+1): the default 1 is 4th order at 24 dB/8ve, and 9 is 20th order at 120
        /// dB/8ve. The members start with an underscore because C# identifiers cannot begin with a
        /// digit.
        /// </summary>
        public enum orderEnum
        {
            [Description("2nd order (12 dB/8ve)")]
            _2nd = 0,
            [Description("4th order (24 dB/8ve)")]
            _4th = 1,
            [Description("6th order (36 dB/8ve)")]
            _6th = 2,
            [Description("8th order (48 dB/8ve)")]
            _8th = 3,
            [Description("10th order (60 dB/8ve)")]
            _10th = 4,
            [Description("12th order (72 dB/8ve)")]
            _12th = 5,
            [Description("14th order (84 dB/8ve)")]
            _14th = 6,
            [Description("16th order (96 dB/8ve)")]
            _16th = 7,
            [Description("18th order (108 dB/8ve)")]
            _18th = 8,
            [Description("20th order (120 dB/8ve)")]
            _20th = 9,
        }

        /// <summary>
        /// The @ prefix lets the C# keywords float and double serve as member names. The option
        /// strings in the table are plain "float" and "double".
        /// </summary>
        public enum precisionEnum
        {
            /// <summary>
            /// Set auto processing precision.
            /// </summary>
            [Description("Set auto processing precision")]
            auto = 0,
            /// <summary>
            /// Set single-floating point processing precision.
            /// </summary>
            [Description("Set single-floating point processing precision")]
            @float = 1,
            /// <summary>
            /// Set double-floating point processing precision.
            /// </summary>
            [Description("Set double-floating point processing precision")]
            @double = 2,
        }

public acrossover() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
{
}

/// <summary>
/// The enum options pass a null type and an explicit EnumValueCollection. Each entry pairs an int
/// with the ffmpeg-side name, such as "4th", that the underscored C# names cannot carry. The level
/// option defaults to 1 and is bounded 0 to 1.
/// </summary>
public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
{
new OptionDefString("split", "set split frequencies", null, ConstFlags1)
,new OptionDefEnum("order", "set filter order", 1, ConstFlags1, 0, 9, null, new EnumValueCollection()
{
{ 0, "2nd","2nd order (12 dB/8ve)", ConstFlags1 },
{ 1, "4th","4th order (24 dB/8ve)", ConstFlags1 },
{ 2, "6th","6th order (36 dB/8ve)", ConstFlags1 },
{ 3, "8th","8th order (48 dB/8ve)", ConstFlags1 },
{ 4, "10th","10th order (60 dB/8ve)", ConstFlags1 },
{ 5, "12th","12th order (72 dB/8ve)", ConstFlags1 },
{ 6, "14th","14th order (84 dB/8ve)", ConstFlags1 },
{ 7, "16th","16th order (96 dB/8ve)", ConstFlags1 },
{ 8, "18th","18th order (108 dB/8ve)", ConstFlags1 },
{ 9, "20th","20th order (120 dB/8ve)", ConstFlags1 },
})
,new OptionDefFloat("level", "set input gain", 1, ConstFlags1, 0, 1)
,new OptionDefString("gain", "set output bands gain", null, ConstFlags1)
,new OptionDefEnum("precision", "set processing precision", 0, ConstFlags1, 0, 2, null, new EnumValueCollection()
{
{ 0, "auto","set auto processing precision", ConstFlags1 },
{ 1, "float","set single-floating point processing precision", ConstFlags1 },
{ 2, "double","set double-floating point processing precision", ConstFlags1 },
})
};

        /// <summary>
        /// Set split frequencies.
        /// </summary>
        [Description("Set split frequencies")]
        [DefaultValue(null)]
        public string split
        {
            // The split frequencies are held as one raw string, and a null default leaves the
            // option unset in this class.
            get => Options.String["split"];
            set => Options.String["split"] = value;
        }

        /// <summary>
        /// Set filter order.
        /// </summary>
        [Description("Set filter order")]
        [DefaultValue(1)]
        public orderEnum? order
        {
            // Stored as int? under the key order. Casting follows C# rules, so an out-of-range int
            // casts without error.
            get => (orderEnum?)Options.Int["order"];
            set => Options.Int["order"] = (int?)value;
        }

        /// <summary>
        /// Set input gain.
        /// </summary>
        [Description("Set input gain")]
        [DefaultValue(1)]
        public float? level
        {
            // Float input gain, bounded 0 to 1 by its definition.
            get => Options.Float["level"];
            set => Options.Float["level"] = value;
        }

        /// <summary>
        /// Set output bands gain.
        /// </summary>
        [Description("Set output bands gain")]
        [DefaultValue(null)]
        public string gain
        {
            // Per-band gains are held as one raw string, with no parsing or count check against
            // split here.
            get => Options.String["gain"];
            set => Options.String["gain"] = value;
        }

        /// <summary>
        /// Set processing precision.
        /// </summary>
        [Description("Set processing precision")]
        [DefaultValue(0)]
        public precisionEnum? precision
        {
            // Stored as int? under the key precision, where 0 is auto, 1 is float and 2 is double.
            get => (precisionEnum?)Options.Int["precision"];
            set => Options.Int["precision"] = (int?)value;
        }
    }
}
