/*
 * Describes four audio filters, each as a sealed class deriving from AudioFilterBase. Each class
 * passes its filter key, a description, its input and output pins, three capability flags and a
 * static OptionDefCollection to the base constructor. Typed nullable properties read and write
 * values in the Options stores, keyed by nameof(property). That key is the same string as the name
 * of the matching entry in OptionDefinitions, so renaming a property also renames its option.
 * Enum-typed properties are stored as ints and cast on each access.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using MediaBrowser.Model.Entities;

    /// <summary>
    /// Registers the filter under the key "aloop". It has one audio input, one audio output and
    /// three numeric options, loop, size and start.
    /// </summary>
    [Serializable]
    public sealed class aloop : AudioFilterBase
    {

        /// <summary>
        /// The options in this class are all tagged as filtering parameters of the audio kind.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "aloop";
        private const string ConstDescription = "Loop audio samples";
        
        private const string ConstInput1Name = "default";
        /// <summary>
        /// A single pin at index 0, named "default", that accepts every format in AllSampleFormats;
        /// the array is static and shared by all instances.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin(
                ConstInput1Name,
                0,
                AllSampleFormats),
        };

        private const string ConstOutput1Name = "default";
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin(
                ConstOutput1Name,
                0,
                AllSampleFormats),
        };

        /// <summary>
        /// These three flags go to the base in this order: slice threading, timeline, commands;
        /// this filter enables none of them.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// OptionDefinitions is a static auto-property initialized before any instance exists, so
        /// the base always receives the populated collection.
        /// </summary>
        public aloop()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        [Description("Number of loops")]
        [DefaultValue(0)]
        public int? loop
        {
            // Reads the int stored under the key "loop"; the result is null when nothing has been
            // set.
            get => Options.Int[nameof(this.loop)];
            set => Options.Int[nameof(this.loop)] = value;
        }

        [Description("Max number of samples to loop")]
        [DefaultValue(0)]
        public long? size
        {
            // size and start are 64-bit, so they use the Int64 store rather than the Int store
            // used by loop.
            get => Options.Int64[nameof(this.size)];
            set => Options.Int64[nameof(this.size)] = value;
        }

        [Description("Set the loop start sample")]
        [DefaultValue(0)]
        public long? start
        {
            get => Options.Int64[nameof(this.start)];
            set => Options.Int64[nameof(this.start)] = value;
        }

        /// <summary>
        /// Each definition takes the name, help text, default, flags and then the min and max. loop
        /// accepts -1 up to int.MaxValue. size is a 64-bit option but its upper bound is
        /// 2147483647. start ranges from 0 to long.MaxValue, and all three default to 0, matching
        /// the DefaultValue attributes.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt(
                    nameof(loop), 
                    "number of loops",
                    0,
                    ConstFlags1, 
                    -1, int.MaxValue),

                new OptionDefInt64(
                    nameof(size), 
                    "max number of samples to loop", 
                    0,
                    ConstFlags1, 
                    0, 2147483647),

                new OptionDefInt64(
                    nameof(start), 
                    "set the loop start sample", 
                    0,
                    ConstFlags1, 
                    0, long.MaxValue),
            };
    }

    /// <summary>
    /// Registers "ametadata" with one audio input and one audio output. The mode and function enums
    /// are stored as ints, next to string options for the key, value, expression and output file.
    /// </summary>
    [Serializable]
    public sealed class ametadata : AudioFilterBase
    {
        /// <summary>
        /// Each member's numeric value must equal the int paired with the same name in the mode
        /// EnumValueCollection below, because the property only casts between the enum and the
        /// stored int.
        /// </summary>
        public enum modeEnum
        {
            [Description("Select frame")]
            select = 0,  //  Select frame

            [Description("Add new metadata")]
            add = 1,  //  Add new metadata

            [Description("Modify metadata")]
            modify = 2,  //  Modify metadata

            [Description("Delete metadata")]
            delete = 3,  //  Delete metadata

            [Description("Print metadata")]
            print = 4,  //  Print metadata
            
        }

        /// <summary>
        /// Values 0 to 6 line up one-for-one with the function EnumValueCollection entries;
        /// ends_with is 6 even though it is listed after expr.
        /// </summary>
        public enum functionEnum
        {
            [Description("The same_str value")]
            same_str = 0,

            [Description("The starts_with value")]
            starts_with = 1,

            [Description("The less value")]
            less = 2,

            [Description("The equal value")]
            equal = 3,

            [Description("The greater value")]
            greater = 4,

            [Description("The expr value")]
            expr = 5,

            [Description("The ends_with value")]
            ends_with = 6,
            
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "ametadata";
        private const string ConstDescription = "Manipulate audio frame metadata";
        
        private const string ConstInput1Name = "default";
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin(
                ConstInput1Name,
                0,
                AllSampleFormats),
        };

        private const string ConstOutput1Name = "default";
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin(
                ConstOutput1Name,
                0,
                AllSampleFormats),
        };

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Unlike aloop and amultiply, this filter reports timeline support to the base.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public ametadata()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        [Description("Set a mode of operation")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // For example, setting mode to modeEnum.print stores 4, and a stored 4 reads back as
            // print; a stored null reads back as null.
            get => (modeEnum?)Options.Int[nameof(this.mode)];
            set => Options.Int[nameof(this.mode)] = (int?)value;
        }

        [Description("Set metadata key")]
        public string key
        {
            // key, value and expr have no DefaultValue attribute, and their definitions default to
            // null.
            get => Options.String[nameof(this.key)];
            set => Options.String[nameof(this.key)] = value;
        }

        [Description("Set metadata value")]
        public string value
        {
            get => Options.String[nameof(this.value)];
            set => Options.String[nameof(this.value)] = value;
        }

        [Description("Function for comparing values")]
        [DefaultValue(0)]
        public functionEnum? function
        {
            get => (functionEnum?)Options.Int[nameof(this.function)];
            set => Options.Int[nameof(this.function)] = (int?)value;
        }

        [Description("Set expression for expr function")]
        public string expr
        {
            get => Options.String[nameof(this.expr)];
            set => Options.String[nameof(this.expr)] = value;
        }

        [Description("Set file where to print metadata information")]
        public string file
        {
            // The output file path goes in the FilePath store, not the String store, even though
            // the property type is string.
            get => Options.FilePath[nameof(this.file)];
            set => Options.FilePath[nameof(this.file)] = value;
        }

        [Description("Reduce buffering when printing to user-set file or pipe")]
        [DefaultValue(false)]
        public bool? direct
        {
            // The definition gives direct a default of false together with the text "False".
            get => Options.Bool[nameof(this.direct)];
            set => Options.Bool[nameof(this.direct)] = value;
        }

        /// <summary>
        /// mode and function are enum definitions with bounds 0..4 and 0..6, which cover exactly
        /// the values listed in their collections.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefEnum(
                    nameof(mode), 
                    "set a mode of operation",
                    0,
                    ConstFlags1, 
                    0, 4, 
                    null,
                    new EnumValueCollection
                    {
                        { 0, "select", "select frame", ConstFlags1 },
                        { 1, "add", "add new metadata", ConstFlags1 },
                        { 2, "modify", "modify metadata", ConstFlags1 },
                        { 3, "delete", "delete metadata", ConstFlags1 },
                        { 4, "print", "print metadata", ConstFlags1 },
                    }),

                new OptionDefString(
                    nameof(key), 
                    "set metadata key", 
                    null, 
                    ConstFlags1),

                new OptionDefString(
                    nameof(value), 
                    "set metadata value", 
                    null, 
                    ConstFlags1),

                new OptionDefEnum(
                    nameof(function), 
                    "function for comparing values",
                    0,
                    ConstFlags1, 
                    0, 6, 
                    null,
                    new EnumValueCollection
                    {
                        { 0, "same_str", null, ConstFlags1 },
                        { 1, "starts_with", null, ConstFlags1 },
                        { 2, "less", null, ConstFlags1 },
                        { 3, "equal", null, ConstFlags1 },
                        { 4, "greater", null, ConstFlags1 },
                        { 5, "expr", null, ConstFlags1 },
                        { 6, "ends_with", null, ConstFlags1 },
                    }),

                new OptionDefString(
                    nameof(expr), 
                    "set expression for expr function", 
                    null, 
                    ConstFlags1),

                new OptionDefFilePath(
                    nameof(file), 
                    "set file where to print metadata information", 
                    null, 
                    ConstFlags1),

                new OptionDefBool(
                    nameof(direct), 
                    "reduce buffering when printing to user-set file or pipe", 
                    false,
                    "False",
                    ConstFlags1),
            };
    }

    /// <summary>
    /// Registers "amultiply", which takes two audio inputs and produces one audio output. It has no
    /// options.
    /// </summary>
    [Serializable]
    public sealed class amultiply : AudioFilterBase
    {

        private const string ConstKey = "amultiply";
        private const string ConstDescription = "Multiply two audio streams";
        
        private const string ConstInput1Name = "multiply0";
        private const string ConstInput2Name = "multiply1";
        /// <summary>
        /// The inputs are "multiply0" at index 0 and "multiply1" at index 1; the index gives each
        /// pin's position in the filter's input list.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin(
                ConstInput1Name,
                0,
                AllSampleFormats),
            new AudioInputPin(
                ConstInput2Name,
                1,
                AllSampleFormats),
        };

        private const string ConstOutput1Name = "default";
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin(
                ConstOutput1Name,
                0,
                AllSampleFormats),
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public amultiply()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The collection is empty, so the base gets no option definitions and the class exposes no
        /// option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection();
    }

    /// <summary>
    /// Registers "anequalizer", which takes planar double audio. Its options include equalizer
    /// parameters and settings that control curve drawing.
    /// </summary>
    [Serializable]
    public sealed class anequalizer : AudioFilterBase
    {
        public enum fscaleEnum
        {
            [Description("Linear")]
            lin = 0,  //  lin

            [Description("Logarithmic")]
            log = 1,  //  log
            
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        /// <summary>
        /// The curve-drawing options use this second flag set, which is tagged VideoParam instead
        /// of AudioParam.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

        private const string ConstKey = "anequalizer";
        private const string ConstDescription = "Apply high-order audio parametric multi band equalizer";
        
        private const string ConstInput1Name = "default";
        /// <summary>
        /// This is the only filter here whose input pin narrows accepted formats, to
        /// SampleFormats.DBLP instead of AllSampleFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin(
                ConstInput1Name,
                0,
                new[] { SampleFormats.DBLP }),
        };

        /// <summary>
        /// Unlike the other filters, its only output is a DynamicOutputPin created with a null name
        /// and null formats.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new DynamicOutputPin(
                null,
                0,
                null),
        };

        /// <summary>
        /// This is the only filter here that enables slice threading; timeline support is also on.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public anequalizer()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        [Description("The params")]
        [DefaultValue(null)]
        public string @params
        {
            get => Options.String[nameof(this.@params)];
            set => Options.String[nameof(this.@params)] = value;
        }

        [Description("Draw frequency response curves")]
        [DefaultValue(false)]
        public bool? curves
        {
            get => Options.Bool[nameof(this.curves)];
            set => Options.Bool[nameof(this.curves)] = value;
        }

        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Stored as a System.Drawing.Size in the ImageSize store; both the attribute and the
            // definition default to null.
            get => Options.ImageSize[nameof(this.size)];
            set => Options.ImageSize[nameof(this.size)] = value;
        }

        [Description("Set max gain")]
        [DefaultValue(60)]
        public double? mgain
        {
            get => Options.Double[nameof(this.mgain)];
            set => Options.Double[nameof(this.mgain)] = value;
        }

        [Description("Set frequency scale")]
        [DefaultValue(1)]
        public fscaleEnum? fscale
        {
            // Defaults to 1, which is fscaleEnum.log in the definition's value list.
            get => (fscaleEnum?)Options.Int[nameof(this.fscale)];
            set => Options.Int[nameof(this.fscale)] = (int?)value;
        }

        [Description("Set channels curves colors")]
        [DefaultValue(null)]
        public string colors
        {
            get => Options.String[nameof(this.colors)];
            set => Options.String[nameof(this.colors)] = value;
        }

        /// <summary>
        /// mgain accepts -900 to 900 with a default of 60; fscale is bounded to 0..1, matching its
        /// two enum values.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefString(
                    nameof(@params), 
                    "", 
                    null, 
                    ConstFlags1),

                new OptionDefBool(
                    nameof(curves), 
                    "draw frequency response curves", 
                    false,
                    "False",
                    ConstFlags2),

                new OptionDefImageSize(
                    nameof(size), 
                    "set video size", 
                    null, 
                    ConstFlags2),

                new OptionDefDouble(
                    nameof(mgain), 
                    "set max gain", 
                    60,
                    ConstFlags2, 
                    -900, 900),

                new OptionDefEnum(
                    nameof(fscale), 
                    "set frequency scale",
                    1,
                    ConstFlags2, 
                    0, 1, 
                    null,
                    new EnumValueCollection
                    {
                        { 0, "lin", "linear", ConstFlags2 },
                        { 1, "log", "logarithmic", ConstFlags2 },
                    }),

                new OptionDefString(
                    nameof(colors), 
                    "set channels curves colors", 
                    null, 
                    ConstFlags2),
            };
    }
}
