/*
 * Describes the adeclick audio filter as an AudioFilterBase. The constructor hands the base a
 * fixed key and description, one FLT input pin, one FLT output pin, three capability flags and the
 * static OptionDefinitions table. Each public property is a typed view over the inherited Options
 * store and reads and writes one entry by its option name. The long and short spellings (window
 * and w, method and m, and so on) are therefore separate keys that never update each other.
 * OptionDefinitions pairs each name with its description, default and bounds, and the DefaultValue
 * attributes on the properties repeat the same defaults.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>Remove impulsive noise from input audio</summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Serializable]
    public sealed class adeclick : AudioFilterBase
    {
        #region Private Constants
        /// <summary>
        /// Shared flag set applied to every option definition and every enum value in
        /// OptionDefinitions, so changing it changes all twelve options at once.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Key passed to the base constructor as the filter's identifier.
        /// </summary>
        private const string ConstKey = @"adeclick";
        /// <summary>
        /// Same text as the class summary.
        /// </summary>
        private const string ConstDescription = @"Remove impulsive noise from input audio";
        /// <summary>
        /// These three flags reach the base constructor by position, in slice-threading, timeline,
        /// commands order; because all three are bool, reordering the constants or the arguments
        /// would swap their meaning without any compile error.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Single input pin named default at index 0 that accepts only FLT samples; being static
        /// readonly, the same array is handed to the base by every instance.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin(
                    @"default",
                    0,
                    new []{SampleFormats.FLT}
                ),
        };

        /// <summary>
        /// Mirrors the input: one default pin at index 0, FLT only, so the declared sample format
        /// is the same on both sides.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin(
                    @"default",
                    0,
                    new []{SampleFormats.FLT}
                ),
        };
        #endregion
        #region Public Enums
        /// <summary>Set method for filling gaps</summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum methodEnum
        {
            /// <summary>Overlap-add</summary>
            [Description(@"Overlap-add")]
            @add = 0,
            /// <summary>Overlap-add</summary>
            [Description(@"Overlap-add")]
            AddAlias = 0,
            /// <summary>Overlap-save</summary>
            [Description(@"Overlap-save")]
            save = 1,
            /// <summary>Overlap-save</summary>
            [Description(@"Overlap-save")]
            SaveAlias = 1,
        }

        /// <summary>Set method for filling gaps</summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum mEnum
        {
            /// <summary>Overlap-add</summary>
            [Description(@"Overlap-add")]
            @add = 0,
            /// <summary>Overlap-add</summary>
            [Description(@"Overlap-add")]
            AddAlias = 0,
            /// <summary>Overlap-save</summary>
            [Description(@"Overlap-save")]
            save = 1,
            /// <summary>Overlap-save</summary>
            [Description(@"Overlap-save")]
            SaveAlias = 1,
        }

        #endregion
        #region Public Properties
        /// <summary>Set window size</summary>
        [Description(@"Set window size")]
        [DefaultValue(55)]
        public double? window
        {
            // Reads only the long-name entry; a value set through WindowShort under w is not seen
            // here. The definitions give 10 to 100 with 55 as default.
            get => Options.Double[@"window"];
            // Assigns only the window key; to affect both spellings a caller must set both
            // properties.
            set => Options.Double[@"window"] = value;
        }

        /// <summary>Set window size</summary>
        [Description(@"Set window size")]
        [DefaultValue(55)]
        public double? WindowShort
        {
            // Short alias of window stored under its own key w, with the same 10 to 100 bounds and
            // default 55 in its definition.
            get => Options.Double[@"w"];
            set => Options.Double[@"w"] = value;
        }

        /// <summary>Set window overlap</summary>
        [Description(@"Set window overlap")]
        [DefaultValue(75)]
        public double? overlap
        {
            // Overlap is defined between 50 and 95 with default 75; like the other long names, it
            // shares no storage with its short counterpart.
            get => Options.Double[@"overlap"];
            set => Options.Double[@"overlap"] = value;
        }

        /// <summary>Set window overlap</summary>
        [Description(@"Set window overlap")]
        [DefaultValue(75)]
        public double? OverlapShort
        {
            // Separate o entry with the same 50 to 95 bounds and default 75 as overlap.
            get => Options.Double[@"o"];
            set => Options.Double[@"o"] = value;
        }

        /// <summary>Set autoregression order</summary>
        [Description(@"Set autoregression order")]
        [DefaultValue(2)]
        public double? arorder
        {
            // Autoregression order is held as a double although its definition bounds it to 0
            // through 25 with default 2; this accessor itself does not reject fractional values.
            get => Options.Double[@"arorder"];
            set => Options.Double[@"arorder"] = value;
        }

        /// <summary>Set autoregression order</summary>
        [Description(@"Set autoregression order")]
        [DefaultValue(2)]
        public double? ArOrderShort
        {
            // Short a entry, defined with the same 0 to 25 range and default 2 as arorder.
            get => Options.Double[@"a"];
            set => Options.Double[@"a"] = value;
        }

        /// <summary>Set threshold</summary>
        [Description(@"Set threshold")]
        [DefaultValue(2)]
        public double? threshold
        {
            // Threshold is defined from 1 to 100 with default 2; its lower bound is 1, unlike
            // arorder and burst, which start at 0.
            get => Options.Double[@"threshold"];
            set => Options.Double[@"threshold"] = value;
        }

        /// <summary>Set threshold</summary>
        [Description(@"Set threshold")]
        [DefaultValue(2)]
        public double? ThresholdShort
        {
            // Separate t entry with the same 1 to 100 bounds and default 2.
            get => Options.Double[@"t"];
            set => Options.Double[@"t"] = value;
        }

        /// <summary>Set burst fusion</summary>
        [Description(@"Set burst fusion")]
        [DefaultValue(2)]
        public double? burst
        {
            // Burst fusion is defined from 0 to 10 with default 2.
            get => Options.Double[@"burst"];
            set => Options.Double[@"burst"] = value;
        }

        /// <summary>Set burst fusion</summary>
        [Description(@"Set burst fusion")]
        [DefaultValue(2)]
        public double? BurstShort
        {
            // Short b entry, same 0 to 10 range and default 2 as burst.
            get => Options.Double[@"b"];
            set => Options.Double[@"b"] = value;
        }

        /// <summary>Set overlap method</summary>
        [Description(@"Set overlap method")]
        [DefaultValue(0)]
        public methodEnum? method
        {
            // The stored integer is cast straight back to methodEnum. Since add and AddAlias both
            // equal 0 and save and SaveAlias both equal 1, the result compares equal to either
            // name of its pair. An integer outside 0..1 would still cast without error, because C#
            // enum casts are unchecked.
            get => (methodEnum?)Options.Int[@"method"];
            // Casting through int? keeps a null assignment null instead of turning it into 0, the
            // overlap-add value.
            set => Options.Int[@"method"] = (int?)value;
        }

        /// <summary>Set overlap method</summary>
        [Description(@"Set overlap method")]
        [DefaultValue(0)]
        public mEnum? MethodShort
        {
            // Uses mEnum, which has the same members and values as methodEnum, so moving a value
            // between the two properties is a plain integer cast. The m definition accepts add, a,
            // save and s just as method does.
            get => (mEnum?)Options.Int[@"m"];
            // Writes only the m key; method keeps whatever it held.
            set => Options.Int[@"m"] = (int?)value;
        }

        #endregion
        /// <summary>Initializes a new instance of the <see cref="adeclick"/> class.</summary>
        public adeclick() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>Option Definitions for adeclick</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble(
                    @"window",
                    @"set window size",
                    55,
                    ConstFlags1,
                    10.000000000000000,
                    100.00000000000000
                ),
            new OptionDefDouble(
                    @"w",
                    @"set window size",
                    55,
                    ConstFlags1,
                    10.000000000000000,
                    100.00000000000000
                ),
            new OptionDefDouble(
                    @"overlap",
                    @"set window overlap",
                    75,
                    ConstFlags1,
                    50.000000000000000,
                    95.000000000000000
                ),
            new OptionDefDouble(
                    @"o",
                    @"set window overlap",
                    75,
                    ConstFlags1,
                    50.000000000000000,
                    95.000000000000000
                ),
            new OptionDefDouble(
                    @"arorder",
                    @"set autoregression order",
                    2,
                    ConstFlags1,
                    0.00000000000000000,
                    25.000000000000000
                ),
            new OptionDefDouble(
                    @"a",
                    @"set autoregression order",
                    2,
                    ConstFlags1,
                    0.00000000000000000,
                    25.000000000000000
                ),
            new OptionDefDouble(
                    @"threshold",
                    @"set threshold",
                    2,
                    ConstFlags1,
                    1.0000000000000000,
                    100.00000000000000
                ),
            new OptionDefDouble(
                    @"t",
                    @"set threshold",
                    2,
                    ConstFlags1,
                    1.0000000000000000,
                    100.00000000000000
                ),
            new OptionDefDouble(
                    @"burst",
                    @"set burst fusion",
                    2,
                    ConstFlags1,
                    0.00000000000000000,
                    10.000000000000000
                ),
            new OptionDefDouble(
                    @"b",
                    @"set burst fusion",
                    2,
                    ConstFlags1,
                    0.00000000000000000,
                    10.000000000000000
                ),
            new OptionDefEnum(
                    @"method",
                    @"set overlap method",
                    0,
                    ConstFlags1,
                    0,
                    1,
                    null,
                    new EnumValueCollection
                    {
                        {
                            0,
                            @"add", @"overlap-add", ConstFlags1
                        },
                        {
                            0,
                            @"a", @"overlap-add", ConstFlags1
                        },
                        {
                            1,
                            @"save", @"overlap-save", ConstFlags1
                        },
                        {
                            1,
                            @"s", @"overlap-save", ConstFlags1
                        },
                    }
                ),
            new OptionDefEnum(
                    @"m",
                    @"set overlap method",
                    0,
                    ConstFlags1,
                    0,
                    1,
                    null,
                    new EnumValueCollection
                    {
                        {
                            0,
                            @"add", @"overlap-add", ConstFlags1
                        },
                        {
                            0,
                            @"a", @"overlap-add", ConstFlags1
                        },
                        {
                            1,
                            @"save", @"overlap-save", ConstFlags1
                        },
                        {
                            1,
                            @"s", @"overlap-save", ConstFlags1
                        },
                    }
                ),
        };
    }
}
