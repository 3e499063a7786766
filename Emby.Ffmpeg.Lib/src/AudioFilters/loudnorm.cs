/*
 * Describes the loudnorm audio filter as a typed wrapper over a keyed option store. The static
 * constructor builds the double-format pins and one option-definition collection a single time.
 * Every instance passes those shared objects, together with its constants, to AudioFilterBase.
 * Each property then reads and writes one key in the base class's Options, and the enum property
 * is stored as a nullable int.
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
    public sealed class loudnorm : AudioFilterBase
    {
        /// <summary>
        /// Passed to the base constructor as the filter's key; it must stay identical to the name
        /// string used for this filter.
        /// </summary>
        private const string ConstKey = "loudnorm";
        private const string ConstDescription = "EBU R128 loudness normalization";
        /// <summary>
        /// Slice threading, timeline support and runtime commands are all turned off for this
        /// filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The same flag pair is given to every option definition and to every print_format value
        /// in this file, so changing it here changes all of them.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam |
                                                  AvOptionFlags.Filtering;

        /// <summary>
        /// Set only in the static constructor, and the same array objects are then handed to every
        /// instance's base constructor.
        /// </summary>
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// Runs before the first loudnorm instance is built, so the instance constructor's base
        /// call never sees null pins or a null OptionDefinitions.
        /// </summary>
        static loudnorm()
        {
            // Both pins accept only the Dbl sample format.
            ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.DBL }) };

            ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.DBL })
            };

            var definitions = new OptionDefCollection();

            // The integrated loudness target defaults to -24, and its range of -70..-5 keeps it
            // below zero.
            definitions.Add(new OptionDefDouble("I", "set integrated loudness target", -24, ConstFlags1, -70, -5));

            // The loudness range target defaults to 7, which lies inside its 1..50 range.
            definitions.Add(new OptionDefDouble("LRA", "set loudness range target", 7, ConstFlags1, 1, 50));

            // The range of -9..0 means the true-peak limit cannot be set above 0. The default of
            // -2 falls inside it.
            definitions.Add(new OptionDefDouble("TP", "set maximum true peak", -2, ConstFlags1, -9, 0));

            // The measured_* options hold measurements of the input file. Their defaults are 0, 0,
            // 99 and -70, and measured_TP's default of 99 sits on the upper bound of its -99..99
            // range.
            definitions.Add(new OptionDefDouble("measured_I", "measured IL of input file", 0, ConstFlags1, -99, 0));

            definitions.Add(new OptionDefDouble("measured_LRA", "measured LRA of input file", 0, ConstFlags1, 0, 99));

            definitions.Add(new OptionDefDouble("measured_TP", "measured true peak of input file", 99, ConstFlags1,
                -99, 99));

            definitions.Add(new OptionDefDouble("measured_thresh", "measured threshold of input file", -70,
                ConstFlags1, -99, 0));

            // The offset gain is symmetric around its default of 0, from -99 to 99.
            definitions.Add(new OptionDefDouble("offset", "set offset gain", 0, ConstFlags1, -99, 99));

            // This option defaults to true, unlike dual_mono.
            definitions.Add(new OptionDefBool("linear", "normalize linearly if possible", true, "True", ConstFlags1));

            definitions.Add(new OptionDefBool("dual_mono", "treat mono input as dual-mono", false, "False",
                ConstFlags1));

            var optionPrintFormat = new EnumValueCollection();

            // The key given to Add is the int stored under "print_format". The name is the text
            // form of that value.
            optionPrintFormat.Add(0, "none", null, ConstFlags1);

            optionPrintFormat.Add(1, "json", null, ConstFlags1);

            optionPrintFormat.Add(2, "summary", null, ConstFlags1);

            // Ids 0..2 must match print_formatEnum, and the default 0 selects "none".
            definitions.Add(new OptionDefEnum("print_format", "set print format for stats", 0, ConstFlags1, 0, 2, null,
                optionPrintFormat));

            // Assigned only after every definition has been added, so the base constructor
            // receives the full set.
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// Each instance gets the same static OptionDefinitions collection rather than a copy built
        /// for it.
        /// </summary>
        public loudnorm() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading,
            ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static and shared by every loudnorm instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set integrated loudness target")]
        [DefaultValue(-24)]
        public double? IntegratedLoudnessTarget
        {
            // The property name differs from the option key, and the value is stored under "I".
            set => Options.Double["I"] = value;
            get => Options.Double["I"];
        }

        [Description("Set loudness range target")]
        [DefaultValue(7)]
        public double? LRA
        {
            // The property name and the option key are both "LRA", unlike
            // IntegratedLoudnessTarget, which maps to "I".
            set => Options.Double["LRA"] = value;
            get => Options.Double["LRA"];
        }

        [Description("Set maximum true peak")]
        [DefaultValue(-2)]
        public double? TP
        {
            set => Options.Double["TP"] = value;
            get => Options.Double["TP"];
        }

        [Description("Measured IL of input file")]
        [DefaultValue(0)]
        public double? measured_I
        {
            set => Options.Double["measured_I"] = value;
            get => Options.Double["measured_I"];
        }

        [Description("Measured LRA of input file")]
        [DefaultValue(0)]
        public double? measured_LRA
        {
            set => Options.Double["measured_LRA"] = value;
            get => Options.Double["measured_LRA"];
        }

        [Description("Measured true peak of input file")]
        [DefaultValue(99)]
        public double? measured_TP
        {
            // The DefaultValue attribute of 99 mirrors the definition's default, which sits on the
            // upper bound of the range. Keep the two values in step if either one changes.
            set => Options.Double["measured_TP"] = value;
            get => Options.Double["measured_TP"];
        }

        [Description("Measured threshold of input file")]
        [DefaultValue(-70)]
        public double? measured_thresh
        {
            // The stored key matches the definition added with a default of -70, which lies inside
            // its -99..0 range.
            set => Options.Double["measured_thresh"] = value;
            get => Options.Double["measured_thresh"];
        }

        [Description("Set offset gain")]
        [DefaultValue(0)]
        public double? offset
        {
            set => Options.Double["offset"] = value;
            get => Options.Double["offset"];
        }

        [Description("Normalize linearly if possible")]
        [DefaultValue(true)]
        public bool? linear
        {
            // The stored value is nullable, so null is kept apart from false here, while the
            // definition's default is true.
            set => Options.Bool["linear"] = value;
            get => Options.Bool["linear"];
        }

        [Description("Treat mono input as dual-mono")]
        [DefaultValue(false)]
        public bool? dual_mono
        {
            set => Options.Bool["dual_mono"] = value;
            get => Options.Bool["dual_mono"];
        }

        [Description("Set print format for stats")]
        [DefaultValue(0)]
        public print_formatEnum? print_format
        {
            // Setting null stores a null int. Reading casts whatever int is stored, so a value
            // such as 5 comes back as an undefined print_formatEnum and not as null.
            set => Options.Int["print_format"] = (int?)value;
            get => (print_formatEnum?)Options.Int["print_format"];
        }

        /// <summary>
        /// The member values 0, 1 and 2 must equal the ids added to optionPrintFormat, because the
        /// property converts between the two by a plain cast.
        /// </summary>
        public enum print_formatEnum
        {
            [Description("The none value")] none = 0,

            [Description("The json value")] json = 1,

            [Description("The summary value")] summary = 2,
        }
    }
}
