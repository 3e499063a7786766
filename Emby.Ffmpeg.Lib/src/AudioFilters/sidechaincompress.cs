/*
 * Describes the ffmpeg "sidechaincompress" audio filter: two double-sample audio inputs, "main"
 * and "sidechain", and one output. A static constructor builds one option-definition table. Every
 * instance hands that table, the pins and the capability flags to AudioFilterBase. The typed
 * nullable properties keep no values of their own: they read and write the inherited Options store
 * under each option's ffmpeg key. The three enum properties convert between those stored ints and
 * nested enums whose numbers match the registered option values.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Every option value lives in the inherited Options collection rather than in fields of this
    /// class.
    /// </summary>
    [Serializable]
    public sealed class sidechaincompress : AudioFilterBase
    {
        #region Const Fields

        /// <summary>
        /// The same flag pair is attached to every option definition and every enum value
        /// registered below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "sidechaincompress";
        private const string ConstDescription = "Sidechain compressor";
        /// <summary>
        /// Inputs are identified by index, with main at 0 and sidechain at 1, and both accept only
        /// the DBL sample format, as does the output.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("main", 0, new[] { SampleFormats.DBL }), new AudioInputPin("sidechain", 1, new[] { SampleFormats.DBL }) };
        private static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0, new[] { SampleFormats.DBL }) };
        /// <summary>
        /// All three capability flags are false and are passed unchanged to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion

        #region Ctors

        /// <summary>
        /// The runtime runs this once before the first instance is built, so OptionDefinitions is
        /// already filled when the instance constructor passes it to the base.
        /// </summary>
        static sidechaincompress()
        {
            var definitions = new OptionDefCollection();

            // Arguments read as name, description, default, flags, minimum and maximum; the
            // default of 1 matches the DefaultValue on level_in, and 0.015625 is 1/64, mirroring
            // the maximum of 64.
            definitions.Add(new OptionDefDouble("level_in", "set input gain", 1, ConstFlags1, 0.015625, 64));

            var modeValues = new EnumValueCollection();
            modeValues.Add(0, "downward", null, ConstFlags1);
            modeValues.Add(1, "upward", null, ConstFlags1);
            // Enum options add an integer range of 0 to 1 and the named values collection, so only
            // "downward" and "upward" map to valid numbers.
            definitions.Add(new OptionDefEnum("mode", "set mode", 0, ConstFlags1, 0, 1, null, modeValues));

            definitions.Add(new OptionDefDouble("threshold", "set threshold", 0.125, ConstFlags1, 0.000976563, 1));
            definitions.Add(new OptionDefDouble("ratio", "set ratio", 2, ConstFlags1, 1, 20));
            definitions.Add(new OptionDefDouble("attack", "set attack", 20, ConstFlags1, 0.01, 2000));
            definitions.Add(new OptionDefDouble("release", "set release", 250, ConstFlags1, 0.01, 9000));
            definitions.Add(new OptionDefDouble("makeup", "set make up gain", 1, ConstFlags1, 1, 64));
            definitions.Add(new OptionDefDouble("knee", "set knee", 2.82843, ConstFlags1, 1, 8));

            var linkValues = new EnumValueCollection();
            linkValues.Add(0, "average", null, ConstFlags1);
            linkValues.Add(1, "maximum", null, ConstFlags1);
            definitions.Add(new OptionDefEnum("link", "set link type", 0, ConstFlags1, 0, 1, null, linkValues));

            var detectionValues = new EnumValueCollection();
            detectionValues.Add(0, "peak", null, ConstFlags1);
            detectionValues.Add(1, "rms", null, ConstFlags1);
            // Unlike mode and link, detection defaults to 1, which is "rms".
            definitions.Add(new OptionDefEnum("detection", "set detection", 1, ConstFlags1, 0, 1, null, detectionValues));

            definitions.Add(new OptionDefDouble("level_sc", "set sidechain gain", 1, ConstFlags1, 0.015625, 64));
            // Mix is the only option whose range starts at zero.
            definitions.Add(new OptionDefDouble("mix", "set mix", 1, ConstFlags1, 0d, 1));

            // The table is published only after every definition has been added.
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// Every instance shares the same static definition collection and pin arrays.
        /// </summary>
        public sidechaincompress() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { }

        #endregion

        #region Static Fields

        /// <summary>
        /// Get-only, so it can be assigned only in the static constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Fields

        /// <summary>
        /// level_in - Set input gain
        /// </summary>
        [DefaultValue(1)]
        [Description("Set input gain")]
        public double? level_in
        {
            // The key comes from nameof, so renaming this property also changes the option key it
            // reads and writes.
            get { return Options.Double[nameof(level_in)]; }
            set { Options.Double[nameof(level_in)] = value; }
        }

        /// <summary>
        /// mode - Set mode
        /// </summary>
        [DefaultValue(0)]
        [Description("Set mode")]
        public modeEnum? Mode
        {
            // The property name differs from the key in case, so a literal "mode" is used. A null
            // stored value stays null, and any other int is cast straight to modeEnum.
            get { var value = Options.Int["mode"]; return value == null ? (modeEnum?)null : (modeEnum)value; }
            // Null passes through the cast unchanged, and any other enum value is stored as its
            // number.
            set { Options.Int["mode"] = (int?)value; }
        }

        /// <summary>
        /// threshold - Set threshold
        /// </summary>
        [DefaultValue(0.125)]
        [Description("Set threshold")]
        public double? threshold
        {
            get { return Options.Double[nameof(threshold)]; }
            set { Options.Double[nameof(threshold)] = value; }
        }

        /// <summary>
        /// ratio - Set ratio
        /// </summary>
        [DefaultValue(2)]
        [Description("Set ratio")]
        public double? ratio
        {
            get { return Options.Double[nameof(ratio)]; }
            set { Options.Double[nameof(ratio)] = value; }
        }

        /// <summary>
        /// attack - Set attack
        /// </summary>
        [DefaultValue(20)]
        [Description("Set attack")]
        public double? attack
        {
            get { return Options.Double[nameof(attack)]; }
            set { Options.Double[nameof(attack)] = value; }
        }

        /// <summary>
        /// release - Set release
        /// </summary>
        [DefaultValue(250)]
        [Description("Set release")]
        public double? release
        {
            get { return Options.Double[nameof(release)]; }
            set { Options.Double[nameof(release)] = value; }
        }

        /// <summary>
        /// makeup - Set make up gain
        /// </summary>
        [DefaultValue(1)]
        [Description("Set make up gain")]
        public double? makeup
        {
            get { return Options.Double[nameof(makeup)]; }
            set { Options.Double[nameof(makeup)] = value; }
        }

        /// <summary>
        /// knee - Set knee
        /// </summary>
        [DefaultValue(2.82843)]
        [Description("Set knee")]
        public double? Knee
        {
            // A literal key is needed because the capitalised property name would not match
            // "knee".
            get { return Options.Double["knee"]; }
            set { Options.Double["knee"] = value; }
        }

        /// <summary>
        /// link - Set link type
        /// </summary>
        [DefaultValue(0)]
        [Description("Set link type")]
        public linkEnum? Link
        {
            // This works the same way as Mode, with a literal "link" key and a direct cast.
            get { var value = Options.Int["link"]; return value == null ? (linkEnum?)null : (linkEnum)value; }
            set { Options.Int["link"] = (int?)value; }
        }

        /// <summary>
        /// detection - Set detection
        /// </summary>
        [DefaultValue(1)]
        [Description("Set detection")]
        public detectionEnum? detection
        {
            // nameof gives "detection", which already matches the registered key.
            get { var value = Options.Int[nameof(detection)]; return value == null ? (detectionEnum?)null : (detectionEnum)value; }
            set { Options.Int[nameof(detection)] = (int?)value; }
        }

        /// <summary>
        /// level_sc - Set sidechain gain
        /// </summary>
        [DefaultValue(1)]
        [Description("Set sidechain gain")]
        public double? level_sc
        {
            get { return Options.Double[nameof(level_sc)]; }
            set { Options.Double[nameof(level_sc)] = value; }
        }

        /// <summary>
        /// mix - Set mix
        /// </summary>
        [DefaultValue(1)]
        [Description("Set mix")]
        public double? Mix
        {
            // A literal "mix" key is used for the same reason as Knee.
            get { return Options.Double["mix"]; }
            set { Options.Double["mix"] = value; }
        }

        #endregion

        #region Enums

        /// <summary>
        /// The getter and setter cast directly, so these numbers must stay equal to the values
        /// added to modeValues.
        /// </summary>
        public enum modeEnum
        {
            [Description("The downward value")]
            downward = 0,
            [Description("The upward value")]
            upward = 1,
        }

        /// <summary>
        /// The numbers must match linkValues, since Link casts the stored int straight to this
        /// enum.
        /// </summary>
        public enum linkEnum
        {
            [Description("The average value")]
            average = 0,
            [Description("The maximum value")]
            maximum = 1,
        }

        public enum detectionEnum
        {
            [Description("The peak value")]
            peak = 0,
            /// <summary>
            /// The member's capitalisation has no effect on the option, because only the number 1
            /// is stored.
            /// </summary>
            [Description("The rms value")]
            Rms = 1,
        }

        #endregion
    }
}
