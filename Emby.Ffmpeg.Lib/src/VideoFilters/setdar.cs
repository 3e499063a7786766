/*
 * Describes the setdar filter, which sets the frame display aspect ratio, with one video input and
 * one output. The constructor passes fixed constants and the static OptionDefinitions to
 * VideoFilterBase. The ratio can be given through dar, ratio or r, and max bounds the numerator
 * and denominator of the ratio. Each property reads or writes its own key in the inherited Options
 * store.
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
    // @url: https://ffmpeg.org/ffmpeg-all.html#setdar_002c-setsar
    [Serializable]
    public sealed class setdar : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const String ConstKey = "setdar";
        private const String ConstDescription = "Set the frame display aspect ratio";

        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new VideoInputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new VideoOutputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;

        public setdar() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// dar, ratio and r are three separate string options with the same description. max is an
        /// integer with a default of 100 and a range of 1 to Int32.MaxValue, so 0 or a negative
        /// value falls outside the definition.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefString(key: @"dar", description: @"set display aspect ratio", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"ratio", description: @"set display aspect ratio", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"r", description: @"set display aspect ratio", defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefInt(key: @"max", description: @"set max value for nominator or denominator in the ratio", defaultValue: 100, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering, min: 1, max: Int32.MaxValue),
        };

        #region Options
        [Description(@"Set display aspect ratio")]
        [DefaultValue(null)]
        public String dar
        {
            // Each of dar, ratio and r uses its own key, so setting one does not clear or change
            // the others.
            get => Options.String[@"dar"];
            set => Options.String[@"dar"] = value;
        }

        [Description(@"Set display aspect ratio")]
        [DefaultValue(null)]
        public String ratio
        {
            get => Options.String[@"ratio"];
            set => Options.String[@"ratio"] = value;
        }

        [Description(@"Set display aspect ratio")]
        [DefaultValue(null)]
        public String r
        {
            get => Options.String[@"r"];
            set => Options.String[@"r"] = value;
        }

        /// <summary>
        /// The 100 matches the definition's default. Leaving the property null keeps the option
        /// unset.
        /// </summary>
        [Description(@"Set max value for nominator or denominator in the ratio")]
        [DefaultValue(100)]
        public Int32? max
        {
            // Reads the integer slot directly as a nullable Int32, with no enum conversion.
            get => Options.Int[@"max"];
            set => Options.Int[@"max"] = value;
        }
        #endregion Options
    }
}
