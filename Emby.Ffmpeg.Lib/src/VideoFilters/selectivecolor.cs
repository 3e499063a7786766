/*
 * Describes the selectivecolor video filter, which applies CMYK adjustments to particular color
 * ranges, so the rest of the program can build it as a typed object. Fixed constants (key,
 * description, one video input pin and one output pin, and three capability flags) and the static
 * OptionDefinitions are passed to VideoFilterBase by the constructor. Each option property then
 * reads and writes the inherited Options store under the same key its definition uses. Setting a
 * property only records a value in that store.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    // @url: https://ffmpeg.org/ffmpeg-all.html#selectivecolor
    [Serializable]
    public sealed class selectivecolor : VideoFilterBase
    {
        /// <summary>
        /// Same flag combination that each option definition below spells out inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// The key is the filter name given to the base class, and the description is the
        /// human-readable text that goes with it.
        /// </summary>
        private const String ConstKey = "selectivecolor";
        private const String ConstDescription = "Apply CMYK adjustments to specific color ranges";

        /// <summary>
        /// A single video input, named default at index 0, that accepts AllColorFormats; the output
        /// pin below has the same shape.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new VideoInputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new VideoOutputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        /// <summary>
        /// Slice threading and timeline support are enabled here, and runtime commands are not; the
        /// three values go to the base in this order.
        /// </summary>
        private const Boolean ConstSliceThreading = true;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// The arguments must follow the base constructor's parameter order. OptionDefinitions is
        /// static, so every instance shares one definition set.
        /// </summary>
        public selectivecolor() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// correction_method is the only enum option, and its min and max come from the enum, so
        /// the range is 0..1. The nine region strings and psfile have no default; their value text
        /// is passed through without being checked here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum(key: @"correction_method", description: @"select correction method", defaultValue: (Int32)correction_methodEnum.absolute, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering, min: (Int32)correction_methodEnum.absolute, max: (Int32)correction_methodEnum.relative, type: null, values: new EnumValueCollection()
            {
                { (Int32)correction_methodEnum.absolute, @"absolute", @"the absolute value", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                { (Int32)correction_methodEnum.relative, @"relative", @"the relative value", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
            }),
            new OptionDefString(key: @"reds", description: @"adjust red regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"yellows", description: @"adjust yellow regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"greens", description: @"adjust green regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"cyans", description: @"adjust cyan regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"blues", description: @"adjust blue regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"magentas", description: @"adjust magenta regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"whites", description: @"adjust white regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"neutrals", description: @"adjust neutral regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"blacks", description: @"adjust black regions", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"psfile", description: @"set Photoshop selectivecolor file name", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        };

        #region Options
        /// <summary>
        /// The 0 here is the integer value of correction_methodEnum.absolute, which matches the
        /// definition's default.
        /// </summary>
        [Description(@"Select correction method")]
        [DefaultValue(0)]
        public correction_methodEnum? correction_method
        {
            // Reads the integer stored under the key and casts it to the enum, so a stored 1 comes
            // back as relative and an unset value comes back as null.
            get => (correction_methodEnum?)(Int32?)Options.Int[@"correction_method"];
            // Stores the enum's integer value: relative stores 1, and null stores null, which
            // leaves the option unset rather than setting it to absolute.
            set => Options.Int[@"correction_method"] = (Int32?)(correction_methodEnum?)value;
        }

        /// <summary>
        /// The raw string is stored under "reds". Each region property below follows the same
        /// pattern with its own key, so setting one region never changes another.
        /// </summary>
        [Description(@"Adjust red regions")]
        public String reds
        {
            get => Options.String[@"reds"];
            set => Options.String[@"reds"] = value;
        }

        [Description(@"Adjust yellow regions")]
        public String yellows
        {
            get => Options.String[@"yellows"];
            set => Options.String[@"yellows"] = value;
        }

        [Description(@"Adjust green regions")]
        public String greens
        {
            get => Options.String[@"greens"];
            set => Options.String[@"greens"] = value;
        }

        [Description(@"Adjust cyan regions")]
        public String cyans
        {
            get => Options.String[@"cyans"];
            set => Options.String[@"cyans"] = value;
        }

        [Description(@"Adjust blue regions")]
        public String blues
        {
            get => Options.String[@"blues"];
            set => Options.String[@"blues"] = value;
        }

        [Description(@"Adjust magenta regions")]
        public String magentas
        {
            get => Options.String[@"magentas"];
            set => Options.String[@"magentas"] = value;
        }

        [Description(@"Adjust white regions")]
        public String whites
        {
            get => Options.String[@"whites"];
            set => Options.String[@"whites"] = value;
        }

        [Description(@"Adjust neutral regions")]
        public String neutrals
        {
            get => Options.String[@"neutrals"];
            set => Options.String[@"neutrals"] = value;
        }

        [Description(@"Adjust black regions")]
        public String blacks
        {
            get => Options.String[@"blacks"];
            set => Options.String[@"blacks"] = value;
        }

        /// <summary>
        /// Stored through Options.String, matching its OptionDefString definition. No file-path
        /// handling is applied.
        /// </summary>
        [Description(@"Set Photoshop selectivecolor file name")]
        public String psfile
        {
            get => Options.String[@"psfile"];
            set => Options.String[@"psfile"] = value;
        }
        #endregion Options

        /// <summary>
        /// These integers must stay equal to the values in the EnumValueCollection and the min/max
        /// bounds above, because the properties convert by plain casts.
        /// </summary>
        public enum correction_methodEnum
        {
            [Description(@"The absolute value")]
            absolute = 0,
            [Description(@"The relative value")]
            relative = 1,
        }
    }
}
