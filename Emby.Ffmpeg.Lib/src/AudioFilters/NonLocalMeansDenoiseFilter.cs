/*
 * Describes the anlmdn audio filter, with one planar-float input and one planar-float output, and
 * options built once in the static constructor and passed to AudioFilterBase by each instance.
 * Every setting exists under a long and a short name: strength and s, patch and p, research and r,
 * output and o, and smooth and m. Each name is defined separately with the same default and range.
 * Each property reads and writes only its own key in the Options store, so the two names of a pair
 * are handled as distinct entries here.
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
    public sealed class NonLocalMeansDenoiseFilter : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "anlmdn";
        private const string ConstDescription = "Reduce broadband noise from stream using Non-Local Means";
        /// <summary>
        /// There is only one pin in each direction, and both are restricted to FLTP.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP }) };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// The constructor reads OptionDefinitions, which the static constructor fills. C# runs the
        /// static constructor before the first instance is built, so the definitions are already
        /// set here.
        /// </summary>
        public NonLocalMeansDenoiseFilter()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }
        
        [Description("Set denoising strength")]
        [DefaultValue(1E-05)]
        public float? strength
        {
            get => Options.Float["strength"];
            set => Options.Float["strength"] = value;
        }

        /// <summary>
        /// Reads and writes key s, not strength. The two are separate entries even though they
        /// describe the same setting.
        /// </summary>
        [Description("Set denoising strength")]
        [DefaultValue(1E-05)]
        public float? ShortStrength
        {
            get => Options.Float["s"];
            set => Options.Float["s"] = value;
        }

        /// <summary>
        /// The value goes through Options.Duration as a TimeSpan?, while the default in this
        /// attribute and in the definition is a plain number.
        /// </summary>
        [Description("Set patch duration")]
        [DefaultValue(0.002)]
        public TimeSpan? patch
        {
            get => Options.Duration["patch"];
            set => Options.Duration["patch"] = value;
        }

        [Description("Set patch duration")]
        [DefaultValue(0.002)]
        public TimeSpan? ShortPatch
        {
            get => Options.Duration["p"];
            set => Options.Duration["p"] = value;
        }

        [Description("Set research duration")]
        [DefaultValue(0.006)]
        public TimeSpan? research
        {
            get => Options.Duration["research"];
            set => Options.Duration["research"] = value;
        }

        [Description("Set research duration")]
        [DefaultValue(0.006)]
        public TimeSpan? ShortResearch
        {
            get => Options.Duration["r"];
            set => Options.Duration["r"] = value;
        }

        [Description("Set output mode")]
        [DefaultValue(1)]
        public outputEnum? output
        {
            // The cast relies on outputEnum declaring Input, Output and Noise in that order, so
            // that they equal 0, 1 and 2 as in the definition.
            get => (outputEnum?)Options.Int["output"];
            set => Options.Int["output"] = (int?)value;
        }

        [Description("Set output mode")]
        [DefaultValue(1)]
        public oEnum? ShortOutputMode
        {
            // Uses oEnum, a separate type with the same members as outputEnum, so comparing values
            // from the two properties needs an explicit conversion.
            get => (oEnum?)Options.Int["o"];
            set => Options.Int["o"] = (int?)value;
        }

        [Description("Set smooth factor")]
        [DefaultValue(11)]
        public float? smooth
        {
            get => Options.Float["smooth"];
            set => Options.Float["smooth"] = value;
        }

        [Description("Set smooth factor")]
        [DefaultValue(11)]
        public float? ShortSmooth
        {
            get => Options.Float["m"];
            set => Options.Float["m"] = value;
        }

        static NonLocalMeansDenoiseFilter()
        {
            var definitions = new OptionDefCollection();
            // The minimum and the default are both 1E-05, so the default sits at the bottom of the
            // 1E-05 to 10000 range.
            definitions.Add(new OptionDefFloat("strength", "set denoising strength", 1E-05, ConstFlags1, 1E-05, 10000));
            definitions.Add(new OptionDefFloat("s", "set denoising strength", 1E-05, ConstFlags1, 1E-05, 10000));
            // Duration options pass null for both bounds, so no minimum or maximum is defined for
            // patch, p, research or r.
            definitions.Add(new OptionDefDuration("patch", "set patch duration", 0.002, ConstFlags1, null, null));
            definitions.Add(new OptionDefDuration("p", "set patch duration", 0.002, ConstFlags1, null, null));
            definitions.Add(new OptionDefDuration("research", "set research duration", 0.006, ConstFlags1, null, null));
            definitions.Add(new OptionDefDuration("r", "set research duration", 0.006, ConstFlags1, null, null));
            var outputValues = new EnumValueCollection();
            outputValues.Add(0, "i", "input", ConstFlags1);
            outputValues.Add(1, "o", "output", ConstFlags1);
            outputValues.Add(2, "n", "noise", ConstFlags1);
            // The default of 1 selects output. The long and short forms each get their own
            // EnumValueCollection with identical entries.
            definitions.Add(new OptionDefEnum("output", "set output mode", 1, ConstFlags1, 0, 2, null, outputValues));
            var oValues = new EnumValueCollection();
            oValues.Add(0, "i", "input", ConstFlags1);
            oValues.Add(1, "o", "output", ConstFlags1);
            oValues.Add(2, "n", "noise", ConstFlags1);
            definitions.Add(new OptionDefEnum("o", "set output mode", 1, ConstFlags1, 0, 2, null, oValues));
            // smooth and m accept 1 to 1000 and default to 11.
            definitions.Add(new OptionDefFloat("smooth", "set smooth factor", 11f, ConstFlags1, 1f, 1000f));
            definitions.Add(new OptionDefFloat("m", "set smooth factor", 11f, ConstFlags1, 1f, 1000f));
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// Member order must stay Input, Output, Noise so that the implicit values 0, 1 and 2 line
        /// up with oValues.
        /// </summary>
        public enum oEnum
        {
            [Description("Input")]
            Input,
            [Description("Output")]
            Output,
            [Description("Noise")]
            Noise,
        }

        /// <summary>
        /// The same ordering rule applies here, matching outputValues.
        /// </summary>
        public enum outputEnum
        {
            [Description("Input")]
            Input,
            [Description("Output")]
            Output,
            [Description("Noise")]
            Noise,
        }
    }
}
