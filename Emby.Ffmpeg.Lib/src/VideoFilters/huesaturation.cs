/*
 * Describes the huesaturation filter. Its metadata is passed to the VideoFilterBase constructor.
 * Its properties store hue, saturation and intensity shifts, a color selection, a strength, three
 * channel weights and a lightness switch under matching keys in the inherited Options store. The
 * color selection is the one non-scalar option: the nested colorsEnum is a flags type, and the
 * colors property converts between it and the text kept in Options.Flags through FlagsConverter.
 */
using System;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#huesaturation
    ///Apply hue-saturation-intensity adjustments
    ///</summary>
    [System.Serializable]
    public sealed class huesaturation : VideoFilterBase
    {
        /// <summary>
        /// Each member is a distinct power of two, so several colors can be combined; for example,
        /// r | b gives 1 + 16 = 17. a has its own bit, 64, and is not the union of the six single
        /// colors, which would be 63. none (0) is the empty set.
        /// </summary>
        [System.Flags]
        public enum colorsEnum
        {
            [System.ComponentModel.Description("No flag is set")]
            none = 0, // None - No flag is set
            [System.ComponentModel.Description("Set reds")]
            r = 1, // 1 << 0 (r)
            [System.ComponentModel.Description("Set yellows")]
            y = 2, // 1 << 1 (y)
            [System.ComponentModel.Description("Set greens")]
            g = 4, // 1 << 2 (g)
            [System.ComponentModel.Description("Set cyans")]
            c = 8, // 1 << 3 (c)
            [System.ComponentModel.Description("Set blues")]
            b = 16, // 1 << 4 (b)
            [System.ComponentModel.Description("Set magentas")]
            m = 32, // 1 << 5 (m)
            [System.ComponentModel.Description("Set all colors")]
            a = 64, // 1 << 6 (a)
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "huesaturation";
        private const string ConstDescription = "Apply hue-saturation-intensity adjustments";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline are flagged true and commands false.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public huesaturation() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// hue, saturation and intensity are shifts whose attributes all give a default of 0.
        /// </summary>
        [System.ComponentModel.Description("Set the hue shift")]
        [System.ComponentModel.DefaultValue(0)]
        public float? hue { get => Options.Float["hue"]; set => Options.Float["hue"] = value; }

        [System.ComponentModel.Description("Set the saturation shift")]
        [System.ComponentModel.DefaultValue(0)]
        public float? saturation { get => Options.Float["saturation"]; set => Options.Float["saturation"] = value; }

        [System.ComponentModel.Description("Set the intensity shift")]
        [System.ComponentModel.DefaultValue(0)]
        public float? intensity { get => Options.Float["intensity"]; set => Options.Float["intensity"] = value; }

        /// <summary>
        /// On read, colors parses the stored flag text with FlagsConverter.ParseAsFlags. On write,
        /// it turns the enum value into flag text with FlagsConverter.ToFlagsString. Its attribute
        /// default is null.
        /// </summary>
        [System.ComponentModel.Description("Set colors range")]
        [System.ComponentModel.DefaultValue(null)]
        public colorsEnum? colors { get => FlagsConverter.ParseAsFlags<colorsEnum>(Options.Flags["colors"]); set => Options.Flags["colors"] = FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// strength defaults to 1, unlike the three shifts above, which default to 0.
        /// </summary>
        [System.ComponentModel.Description("Set the filtering strength")]
        [System.ComponentModel.DefaultValue(1)]
        public float? strength { get => Options.Float["strength"]; set => Options.Float["strength"] = value; }

        /// <summary>
        /// The three weights default to 0.333, 0.334 and 0.333, which add up to exactly 1.0; green
        /// takes the extra thousandth.
        /// </summary>
        [System.ComponentModel.Description("Set the red weight")]
        [System.ComponentModel.DefaultValue(0.333)]
        public float? rw { get => Options.Float["rw"]; set => Options.Float["rw"] = value; }

        [System.ComponentModel.Description("Set the green weight")]
        [System.ComponentModel.DefaultValue(0.334)]
        public float? gw { get => Options.Float["gw"]; set => Options.Float["gw"] = value; }

        [System.ComponentModel.Description("Set the blue weight")]
        [System.ComponentModel.DefaultValue(0.333)]
        public float? bw { get => Options.Float["bw"]; set => Options.Float["bw"] = value; }

        /// <summary>
        /// lightness is the only boolean here, stored through Options.Bool with an attribute
        /// default of false.
        /// </summary>
        [System.ComponentModel.Description("Set the preserve lightness")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? lightness { get => Options.Bool["lightness"]; set => Options.Bool["lightness"] = value; }
    }
}
