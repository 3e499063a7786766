/*
 * Describes the "adenorm" audio filter, which has one input and one output pin, each accepting
 * planar float or planar double samples. Two options are defined: a level held as a double and a
 * type chosen from four enum values. The static constructor builds the pins and schema once, and
 * each instance passes them to AudioFilterBase.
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
    [Serializable]
    public sealed class adenorm : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "adenorm";
        private const string ConstDescription = "Remedy denormals by adding extremely low-level noise";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        public adenorm() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Values 0 to 3 match the four entries registered for the type option, one name per value
        /// with no aliases.
        /// </summary>
        public enum typeEnum
            {
                [Description("The dc value")] dc = 0,
                [Description("The ac value")] ac = 1,
                [Description("The square value")] square = 2,
                [Description("The pulse value")] pulse = 3,
            }

        /// <summary>
        /// Default -351 lies inside the definition's bounds of -451 and -90, so the whole range is
        /// negative.
        /// </summary>
        [Description("Set level")]
        [DefaultValue(-351)]
        public double? level
        {
            get => Options.Double["level"];
            set => Options.Double["level"] = value;
        }

        [Description("Set type")]
        [DefaultValue(0)]
        public typeEnum? type
        {
            // A stored integer outside 0 to 3 would still cast to typeEnum without error, since C#
            // enum casts do not check range.
            get => (typeEnum?)Options.Int["type"];
            set => Options.Int["type"] = (int?)value;
        }

        static adenorm()
        {
            ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, new SampleFormats[]{SampleFormats.FLTP, SampleFormats.DBLP})
            };
            ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[]{SampleFormats.FLTP, SampleFormats.DBLP})
            };
            OptionDefCollection optionDefs = new OptionDefCollection();
            optionDefs.Add(new OptionDefDouble("level", "set level", -351, ConstFlags1, -451, -90));
            // Help text is null for each value here, while the typeEnum members carry Description
            // attributes.
            optionDefs.Add(new OptionDefEnum("type", "set type", 0, ConstFlags1, 0, 3, null, new EnumValueCollection()
            {
                { (int)typeEnum.dc, nameof(typeEnum.dc), null, ConstFlags1 },
                { (int)typeEnum.ac, nameof(typeEnum.ac), null, ConstFlags1 },
                { (int)typeEnum.square, nameof(typeEnum.square), null, ConstFlags1 },
                { (int)typeEnum.pulse, nameof(typeEnum.pulse), null, ConstFlags1 },
            }));
            OptionDefinitions = optionDefs;
        }
    }
}
