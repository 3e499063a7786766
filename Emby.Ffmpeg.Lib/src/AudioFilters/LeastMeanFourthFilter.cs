/*
 * Describes the anlmf audio filter for the library's filter model, where two planar-float inputs,
 * named input and desired, feed one planar-float output. The static constructor builds one
 * option-definition collection, which every instance hands to AudioFilterBase along with the key,
 * the pins, and the threading, timeline and command flags. Typed nullable properties then read and
 * write the instance's Options store by option name, so each property's key string must match a
 * definition name exactly.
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
    public sealed class LeastMeanFourthFilter : AudioFilterBase
    {
        /// <summary>
        /// Every option and every out_mode value below carries this same pair of flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "anlmf";
        private const string ConstDescription = "Apply Normalized Least-Mean-Fourth algorithm to first audio stream";
        /// <summary>
        /// Pin order matters here: input sits at index 0 and desired at index 1. The arrays are
        /// static, so they are built once for the class rather than per instance.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new AudioInputPin("input", 0, new SampleFormats[] { SampleFormats.FLTP }), new AudioInputPin("desired", 1, new SampleFormats[] { SampleFormats.FLTP }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP }) };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// As in the denoise filter, the static constructor has set OptionDefinitions before this
        /// runs.
        /// </summary>
        public LeastMeanFourthFilter()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set the filter order")]
        [DefaultValue(256)]
        public int? order
        {
            get => Options.Int["order"];
            set => Options.Int["order"] = value;
        }

        [Description("Set the filter mu")]
        [DefaultValue(0.75)]
        public float? mu
        {
            get => Options.Float["mu"];
            set => Options.Float["mu"] = value;
        }

        [Description("Set the filter eps")]
        [DefaultValue(1)]
        public float? eps
        {
            get => Options.Float["eps"];
            set => Options.Float["eps"] = value;
        }

        [Description("Set the filter leakage")]
        [DefaultValue(0)]
        public float? leakage
        {
            get => Options.Float["leakage"];
            set => Options.Float["leakage"] = value;
        }

        [Description("Set output mode")]
        [DefaultValue(2)]
        public out_modeEnum? out_mode
        {
            // A null int casts to a null enum rather than to Input, so a null stored value reads
            // back as null.
            get => (out_modeEnum?)Options.Int["out_mode"];
            set => Options.Int["out_mode"] = (int?)value;
        }

        static LeastMeanFourthFilter()
        {
            var definitions = new OptionDefCollection();
            // order accepts 1 to 32767. The [DefaultValue(256)] on the property repeats this
            // default, so the two must be kept equal by hand.
            definitions.Add(new OptionDefInt("order", "set the filter order", 256, ConstFlags1, 1, 32767));
            definitions.Add(new OptionDefFloat("mu", "set the filter mu", 0.75, ConstFlags1, 0, 2));
            // eps defaults to 1, the top of its 0 to 1 range.
            definitions.Add(new OptionDefFloat("eps", "set the filter eps", 1f, ConstFlags1, 0f, 1f));
            definitions.Add(new OptionDefFloat("leakage", "set the filter leakage", 0f, ConstFlags1, 0f, 1f));
            var outModeValues = new EnumValueCollection();
            outModeValues.Add(0, "i", "input", ConstFlags1);
            outModeValues.Add(1, "d", "desired", ConstFlags1);
            outModeValues.Add(2, "o", "output", ConstFlags1);
            outModeValues.Add(3, "n", "noise", ConstFlags1);
            // The numeric values 0 to 3 must match the declaration order of out_modeEnum, because
            // the property casts between the enum and int. The default of 2 is therefore Output.
            definitions.Add(new OptionDefEnum("out_mode", "set output mode", 2, ConstFlags1, 0, 3, null, outModeValues));
            OptionDefinitions = definitions;
        }

        public enum out_modeEnum
        {
            [Description("Input")]
            Input,
            [Description("Desired")]
            Desired,
            [Description("Output")]
            Output,
            [Description("Noise")]
            Noise,
        }
    }
}
