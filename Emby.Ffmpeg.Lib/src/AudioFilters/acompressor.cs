/*
 * Describes the acompressor audio filter as data. The key, the description, one double-sample pin
 * in each direction, three capability flags and a static table of option definitions all go to the
 * AudioFilterBase constructor. Typed nullable properties then read and write the instance's
 * Options store by option name: Options.Double holds the numeric settings and Options.Int holds
 * the three enum settings. Each property's name string must match its entry in OptionDefinitions.
 * Each enum property's member values must match the integers in the matching enum definition.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Compressor that takes and produces only double samples. Audio in another format cannot
    /// connect to either pin.
    /// </summary>
    [Serializable]
    public sealed class acompressor : AudioFilterBase
    {
        /// <summary>
        /// Every option definition and every enum value below uses this flag set, so changing it
        /// changes all of them at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Passed to the base as the filter's key, together with the free-text description.
        /// </summary>
        private const string ConstKey = "acompressor";
        private const string ConstDescription = "Audio compressor";

        /// <summary>
        /// Static readonly, so every instance shares this one-element array: a pin named default at
        /// index 0 that accepts only SampleFormats.DBL.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, new SampleFormats[]{SampleFormats.DBL})
            };

        /// <summary>
        /// Same name, index and single format as the input pin, so the declared output format
        /// always equals the declared input format.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[]{SampleFormats.DBL})
            };

        /// <summary>
        /// These three flags are passed straight to the base constructor, and all are false for
        /// this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

       /// <summary>
       /// Gain ranges run from 1/64 (0.015625) to 64, so a gain of 1 leaves the level unchanged.
       /// Ratio is limited to 1..20, attack to 0.01..2000 and release to 0.01..9000. Mix is limited
       /// to 0..1.
       /// </summary>
       public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
       {
           new OptionDefDouble(
               "level_in",
               "set input gain",
               1,
               ConstFlags1,
               0.015625, 64),
 
           new OptionDefEnum(
               "mode",
               "set mode",
               0,
               ConstFlags1,
               0, 1,
               null,
               new EnumValueCollection()
               {
                    { 0, "downward", null, ConstFlags1 },
                    { 1, "upward", null, ConstFlags1 },
               }),
 
           new OptionDefDouble(
               "threshold",
               "set threshold",
               0.125,
               ConstFlags1,
               0.000976563, 1),
 
           new OptionDefDouble(
               "ratio",
               "set ratio",
               2,
               ConstFlags1,
               1, 20),
 
           new OptionDefDouble(
               "attack",
               "set attack",
               20,
               ConstFlags1,
               0.01, 2000),
 
           new OptionDefDouble(
               "release",
               "set release",
               250,
               ConstFlags1,
               0.01, 9000),
 
           new OptionDefDouble(
               "makeup",
               "set make up gain",
               1,
               ConstFlags1,
               1, 64),
 
           new OptionDefDouble(
               "knee",
               "set knee",
               2.82843,
               ConstFlags1,
               1, 8),
 
           new OptionDefEnum(
               "link",
               "set link type",
               0,
               ConstFlags1,
               0, 1,
               null,
               new EnumValueCollection()
               {
                    { 0, "average", null, ConstFlags1 },
                    { 1, "maximum", null, ConstFlags1 },
               }),
 
           new OptionDefEnum(
               "detection",
               "set detection",
               1,
               ConstFlags1,
               0, 1,
               null,
               new EnumValueCollection()
               {
                    { 0, "peak", null, ConstFlags1 },
                    { 1, "rms", null, ConstFlags1 },
               }),
 
           new OptionDefDouble(
               "level_sc",
               "set sidechain gain",
               1,
               ConstFlags1,
               0.015625, 64),
 
           new OptionDefDouble(
               "mix",
               "set mix",
               1,
               ConstFlags1,
               0, 1),
 
        };


        /// <summary>
        /// Hands the shared static pins, flags and OptionDefinitions to the base and adds no state
        /// of its own, so each option value is kept in the inherited Options store.
        /// </summary>
        public acompressor()
           : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        /// <summary>
        /// Each member's value must equal the integer in its option definition, because the
        /// properties cast directly between enum and int.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// These texts are only display strings; the property casts use the integer values.
            /// </summary>
            [Description("The downward value")]
            downward = 0,
            [Description("The upward value")]
            upward = 1,
        }

        /// <summary>
        /// Must match the link definition, where 0 is average (its default) and 1 is maximum.
        /// </summary>
        public enum linkEnum
        {
            [Description("The average value")]
            average = 0,
            [Description("The maximum value")]
            maximum = 1,
        }

        /// <summary>
        /// Must match the detection definition, whose default is 1, so rms rather than peak is the
        /// default member.
        /// </summary>
        public enum detectionEnum
        {
            [Description("The peak value")]
            peak = 0,
            [Description("The rms value")]
            rms = 1,
        }
 
        /// <summary>
        /// Every double property follows this pattern: the getter returns whatever Options.Double
        /// holds under the key, and the setter stores the given value, null included, without
        /// checking it against the definition's range.
        /// </summary>
        [Description("Set input gain")]
        [DefaultValue(1)]
        public double? level_in
        {
            get => Options.Double["level_in"];
            set => Options.Double["level_in"] = value;
        }

        /// <summary>
        /// This attribute and the mode definition each carry the default 0 as separate literals, so
        /// both need changing together.
        /// </summary>
        [Description("Set mode")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // The cast does not check range, so a stored integer outside 0..1 becomes an undefined
            // enum value.
            get => (modeEnum?)Options.Int["mode"];
            // Null stays null, and any other member is stored as its integer; upward, for example,
            // is stored as 1.
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// The default of 0.125 lies inside the definition's range, whose upper limit is 1.
        /// </summary>
        [Description("Set threshold")]
        [DefaultValue(0.125)]
        public double? threshold
        {
            get => Options.Double["threshold"];
            set => Options.Double["threshold"] = value;
        }

        [Description("Set ratio")]
        [DefaultValue(2)]
        public double? ratio
        {
            get => Options.Double["ratio"];
            set => Options.Double["ratio"] = value;
        }

        [Description("Set attack")]
        [DefaultValue(20)]
        public double? attack
        {
            get => Options.Double["attack"];
            set => Options.Double["attack"] = value;
        }

        [Description("Set release")]
        [DefaultValue(250)]
        public double? release
        {
            get => Options.Double["release"];
            set => Options.Double["release"] = value;
        }

        /// <summary>
        /// Its definition's minimum is 1, not the 0.015625 used by level_in and level_sc; the
        /// maximum of 64 is the same.
        /// </summary>
        [Description("Set make up gain")]
        [DefaultValue(1)]
        public double? makeup
        {
            get => Options.Double["makeup"];
            set => Options.Double["makeup"] = value;
        }

        /// <summary>
        /// The attribute repeats the definition's default of 2.82843 as a literal, and the
        /// definition limits knee to 1..8.
        /// </summary>
        [Description("Set knee")]
        [DefaultValue(2.82843)]
        public double? knee
        {
            get => Options.Double["knee"];
            set => Options.Double["knee"] = value;
        }

        [Description("Set link type")]
        [DefaultValue(0)]
        public linkEnum? link
        {
            // Same cast pattern as mode: a stored 0 maps to average, 1 to maximum, and any other
            // integer to an undefined linkEnum value.
            get => (linkEnum?)Options.Int["link"];
            set => Options.Int["link"] = (int?)value;
        }

        [Description("Set detection")]
        [DefaultValue(1)]
        public detectionEnum? detection
        {
            // A stored 1 maps to rms, matching the definition's default, and a stored 0 maps to
            // peak.
            get => (detectionEnum?)Options.Int["detection"];
            set => Options.Int["detection"] = (int?)value;
        }

        /// <summary>
        /// Same 0.015625..64 range and default of 1 as level_in.
        /// </summary>
        [Description("Set sidechain gain")]
        [DefaultValue(1)]
        public double? level_sc
        {
            get => Options.Double["level_sc"];
            set => Options.Double["level_sc"] = value;
        }

        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            // The default of 1 is the top of the definition's 0..1 range.
            get => Options.Double["mix"];
            set => Options.Double["mix"] = value;
        }
    }
}
