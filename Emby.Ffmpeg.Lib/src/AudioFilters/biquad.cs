/*
 * Describes the "biquad" audio filter, whose six coefficients a0, a1, a2, b0, b1 and b2 are set
 * directly as double options. The remaining options (mix, channels, normalize, transform,
 * precision, blocksize) follow the same pattern as other filters here: each is defined under a
 * long name and a short key that point to each other. The coefficients have only a long name. All
 * definitions go to the base class through the constructor, and every property reads or writes the
 * inherited Options store by key.
 */
using Emby.Ffmpeg.Model.Attributes;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Sealed and Serializable; its identity, pins and option table are fixed by the constants and
    /// static members below.
    /// </summary>
    [Serializable]
    public sealed class biquad : AudioFilterBase
    {
        #region Constants

        /// <summary>
        /// The one flag set used by every definition in this class.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "biquad";
        private const string ConstDescription = "Apply a biquad IIR filter with the given coefficients";
        /// <summary>
        /// One audio input and one audio output, shared as static arrays across all instances.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[] { new InputPin(AVMediaType.Audio) };
        private static readonly OutputPin[] ConstOutputs = new[] { new OutputPin(AVMediaType.Audio) };
        /// <summary>
        /// Passed positionally to the base constructor; a swap of these adjacent bools would still
        /// compile.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion

        /// <summary>
        /// Hands the base class the same static OptionDefinitions collection for every instance.
        /// </summary>
        public biquad() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { }

        #region AVOptions

        /// <summary>
        /// Identical names and values to transformEnum; types only the short "a" property.
        /// </summary>
        public enum aEnum
        {
            [Description("Direct form I")]
            DirectFormI = 0,
            [Description("Direct form II")]
            DirectFormII = 1,
            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,
            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,
            [Description("Lattice-ladder form")]
            latt = 4,
            [Description("State variable filter form")]
            StateVariableFilter = 5,
            [Description("Zero-delay filter form")]
            ZeroDelayFilter = 6
        }

        /// <summary>
        /// auto is -1, the lower bound of the precision definition.
        /// </summary>
        public enum precisionEnum
        {
            [Description("Automatic")]
            auto = -1,
            [Description("Signed 16-bit")]
            Signed16Bit = 0,
            [Description("Signed 32-bit")]
            Signed32Bit = 1,
            [Description("Floating-point single")]
            FloatingPointSingle = 2,
            [Description("Floating-point double")]
            FloatingPointDouble = 3
        }

        /// <summary>
        /// Twin of precisionEnum for the short "r" property.
        /// </summary>
        public enum rEnum
        {
            [Description("Automatic")]
            auto = -1,
            [Description("Signed 16-bit")]
            Signed16Bit = 0,
            [Description("Signed 32-bit")]
            Signed32Bit = 1,
            [Description("Floating-point single")]
            FloatingPointSingle = 2,
            [Description("Floating-point double")]
            FloatingPointDouble = 3
        }

        /// <summary>
        /// Values 0 to 6 match the transform definition's bounds of 0 and 6.
        /// </summary>
        public enum transformEnum
        {
            [Description("Direct form I")]
            DirectFormI = 0,
            [Description("Direct form II")]
            DirectFormII = 1,
            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,
            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,
            [Description("Lattice-ladder form")]
            latt = 4,
            [Description("State variable filter form")]
            StateVariableFilter = 5,
            [Description("Zero-delay filter form")]
            ZeroDelayFilter = 6
        }

        /// <summary>
        /// The six coefficient entries have bounds of ±9999999999 and no partner key; a0 defaults
        /// to "1" and the others to "0". Every other option is listed under both a long and a short
        /// key.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            [nameof(a0)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(a0), "The a0", -9999999999, 9999999999, "1"),
            [nameof(a1)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(a1), "The a1", -9999999999, 9999999999, "0"),
            [nameof(a2)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(a2), "The a2", -9999999999, 9999999999, "0"),
            [nameof(b0)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(b0), "The b0", -9999999999, 9999999999, "0"),
            [nameof(b1)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(b1), "The b1", -9999999999, 9999999999, "0"),
            [nameof(b2)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(b2), "The b2", -9999999999, 9999999999, "0"),
            [nameof(mix)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(mix), "Set mix", 0, 1, "1", "m"),
            ["m"] = new OptionDef(AvOptionType.Double, ConstFlags1, "m", "Set mix", 0, 1, "1", nameof(mix)),
            [nameof(channels)] = new OptionDef(AvOptionType.Channel_layout, ConstFlags1, nameof(channels), "Set channels to filter", "c"),
            ["c"] = new OptionDef(AvOptionType.Channel_layout, ConstFlags1, "c", "Set channels to filter", nameof(channels)),
            [nameof(normalize)] = new OptionDef(AvOptionType.Bool, ConstFlags1, nameof(normalize), "Normalize coefficients", false, "n", 0, 1, "n"),
            ["n"] = new OptionDef(AvOptionType.Bool, ConstFlags1, "n", "Normalize coefficients", false, "normalize", 0, 1, nameof(normalize)),
            [nameof(transform)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(transform), "Set transform type", 0, 6, "di", "a"),
            ["a"] = new OptionDef(AvOptionType.Int, ConstFlags1, "a", "Set transform type", 0, 6, "di", nameof(transform)),
            [nameof(precision)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(precision), "Set filtering precision", -1, 3, "auto", "r"),
            ["r"] = new OptionDef(AvOptionType.Int, ConstFlags1, "r", "Set filtering precision", -1, 3, "auto", nameof(precision)),
            [nameof(blocksize)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(blocksize), "Set the block size", "b"),
            ["b"] = new OptionDef(AvOptionType.Int, ConstFlags1, "b", "Set the block size", nameof(blocksize)),
        };

        /// <summary>
        /// Only through "a0"; the DefaultValue attribute is metadata and does not place 1 in the
        /// store.
        /// </summary>
        [Description("The a0")]
        [DefaultValue(1)]
        public double? a0 { get => Options.Double[nameof(a0)]; set => Options.Double[nameof(a0)] = value; }

        /// <summary>
        /// Reads and writes the Double store under "a1"; null means the option is unset.
        /// </summary>
        [Description("The a1")]
        [DefaultValue(0)]
        public double? a1 { get => Options.Double[nameof(a1)]; set => Options.Double[nameof(a1)] = value; }

        [Description("The a2")]
        [DefaultValue(0)]
        public double? a2 { get => Options.Double[nameof(a2)]; set => Options.Double[nameof(a2)] = value; }

        /// <summary>
        /// b0, b1 and b2 follow the same single-key pattern as the a coefficients, each defaulting
        /// to 0.
        /// </summary>
        [Description("The b0")]
        [DefaultValue(0)]
        public double? b0 { get => Options.Double[nameof(b0)]; set => Options.Double[nameof(b0)] = value; }

        [Description("The b1")]
        [DefaultValue(0)]
        public double? b1 { get => Options.Double[nameof(b1)]; set => Options.Double[nameof(b1)] = value; }

        [Description("The b2")]
        [DefaultValue(0)]
        public double? b2 { get => Options.Double[nameof(b2)]; set => Options.Double[nameof(b2)] = value; }

        /// <summary>
        /// Defined with bounds 0 and 1 and default "1"; the short form is "m".
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix { get => Options.Double[nameof(mix)]; set => Options.Double[nameof(mix)] = value; }

        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixShort { get => Options.Double["m"]; set => Options.Double["m"] = value; }

        /// <summary>
        /// Held as a string, although the definition types it as Channel_layout.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels { get => Options.String[nameof(channels)]; set => Options.String[nameof(channels)] = value; }

        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsShort { get => Options.String["c"]; set => Options.String["c"] = value; }

        /// <summary>
        /// Nullable bool, so the states are true, false and unset.
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize { get => Options.Bool[nameof(normalize)]; set => Options.Bool[nameof(normalize)] = value; }

        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeShort { get => Options.Bool["n"]; set => Options.Bool["n"] = value; }

        /// <summary>
        /// Stored as a nullable int; an int outside 0..6 read back still casts to an unnamed enum
        /// value.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(transformEnum.DirectFormI)]
        public transformEnum? transform { get => (transformEnum?)Options.Int[nameof(transform)]; set => Options.Int[nameof(transform)] = (int?)value; }

        [Description("Set transform type")]
        [DefaultValue(aEnum.DirectFormI)]
        public aEnum? TransformShort { get => (aEnum?)Options.Int["a"]; set => Options.Int["a"] = (int?)value; }

        /// <summary>
        /// Setting auto stores -1 under "precision".
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(precisionEnum.auto)]
        public precisionEnum? precision { get => (precisionEnum?)Options.Int[nameof(precision)]; set => Options.Int[nameof(precision)] = (int?)value; }

        [Description("Set filtering precision")]
        [DefaultValue(rEnum.auto)]
        public rEnum? PrecisionShort { get => (rEnum?)Options.Int["r"]; set => Options.Int["r"] = (int?)value; }

        /// <summary>
        /// DefaultValue gives 0, while the definition itself has no default string or bounds.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize { get => Options.Int[nameof(blocksize)]; set => Options.Int[nameof(blocksize)] = value; }

        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeShort { get => Options.Int["b"]; set => Options.Int["b"] = value; }

        #endregion
    }
}
