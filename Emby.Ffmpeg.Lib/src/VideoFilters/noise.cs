/*
 * Describes the noise video filter to the filter model: one video input pin and one video output
 * pin, both accepting all color formats, with slice threading and timeline support on and runtime
 * commands off. The static OptionDefinitions collection is handed to the base constructor and
 * lists twenty-five options. For the whole frame ("all") and for each of components 0 to 3 there
 * is a strength, a flags and a seed option. Strength and flags each appear under a long name and a
 * short name such as "alls". Each typed property reads and writes the base class's Options store
 * under the same name as its definition. Flag values move between a per-option [Flags] enum and
 * the stored string through FlagsConverter.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Types;
    using System.ComponentModel;

    /// <summary>
    /// Class noise.
    /// Implements the <see cref="VideoFilterBase" />
    /// </summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
    public sealed class noise : VideoFilterBase
    {
        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "noise";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "Add noise";

        /// <summary>
        /// The inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };

        /// <summary>
        /// The outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, AllColorFormats)
        };

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;

        /// <summary>
        /// If true the threading is slice and not frame
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        /// Gets a value indicating whether this instance timeline support.
        /// </summary>
        private const bool ConstTimeline = true;

        /// <summary>
        /// Gets a value indicating whether this instance command support.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="noise"/> class.
        /// </summary>
        public noise()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDef
            {
                // The options come in pairs. "alls" and all_strength are separate definitions with
                // the same type, a range of 0 to 100 and a default of 0. The setters below write
                // only their own key, so a value set under one name is not written under the
                // other. The same holds for allf and all_flags and for each cN short and long
                // name. MainUnit is true only for the five whole-frame entries, including
                // all_seed. Flags entries have Min and Max of 0 and a null default. Seeds run from
                // -1 to 4294967295 with a default of -1.
                Name = "alls",
                Description = "Set component #0 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(all_strength),
                Description = "Set component #0 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "allf",
                Description = "Set component #0 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(all_flags),
                Description = "Set component #0 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c0s",
                Description = "Set component #0 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c0_strength),
                Description = "Set component #0 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c0f",
                Description = "Set component #0 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c0_flags),
                Description = "Set component #0 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c1s",
                Description = "Set component #1 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c1_strength),
                Description = "Set component #1 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c1f",
                Description = "Set component #1 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c1_flags),
                Description = "Set component #1 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c2s",
                Description = "Set component #2 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c2_strength),
                Description = "Set component #2 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c2f",
                Description = "Set component #2 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c2_flags),
                Description = "Set component #2 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c3s",
                Description = "Set component #3 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c3_strength),
                Description = "Set component #3 strength",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 100.00,
                DefaultValue = 0,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = "c3f",
                Description = "Set component #3 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c3_flags),
                Description = "Set component #3 flags",
                Type = OptionTypes.Flags,
                AvOptionType = AvOptionType.Flags,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(all_seed),
                Description = "Set component #0 noise seed",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = -1.00,
                Max = 4294967295.00,
                DefaultValue = -1,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c0_seed),
                Description = "Set component #0 noise seed",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = -1.00,
                Max = 4294967295.00,
                DefaultValue = -1,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c1_seed),
                Description = "Set component #1 noise seed",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = -1.00,
                Max = 4294967295.00,
                DefaultValue = -1,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c2_seed),
                Description = "Set component #2 noise seed",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = -1.00,
                Max = 4294967295.00,
                DefaultValue = -1,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(c3_seed),
                Description = "Set component #3 noise seed",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = -1.00,
                Max = 4294967295.00,
                DefaultValue = -1,
                MainUnit = false,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
        };

        /// <summary>
        /// These are the bit values for the all_flags option. Members combine with bitwise OR, so
        /// Averaged | Temporal is 1 + 4 = 5 and Pattern | Uniform is 2 + 8 = 10. The nine other
        /// flags enums below repeat these names and values, one type per flag property, so a value
        /// cast between them keeps its bits.
        /// </summary>
        [Flags]
        public enum all_flagsEnum
        {
            /// <summary>
            /// Zero means no bit is set. HasFlag(none) is true for every value, so test for none
            /// with equality rather than HasFlag.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// The text in each Description attribute can be read through System.ComponentModel for
            /// display; it does not change the member's numeric value.
            /// </summary>
            [Description("Averaged noise")]
            Averaged = 1,
            /// <summary>
            /// Pattern is value 2; combined with Averaged it gives 3.
            /// </summary>
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            /// <summary>
            /// This is the highest bit in use. With all four members set the value is 1 + 2 + 4 + 8
            /// = 15, and each integer from 0 through 15 maps to one combination.
            /// </summary>
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve the short-named allf option through AllFlagsAlias; they match
        /// all_flagsEnum but form a separate type.
        /// </summary>
        [Flags]
        public enum allfEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve the long-named component 0 option c0_flags.
        /// </summary>
        [Flags]
        public enum c0_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve the short-named c0f option, used by Component0FlagsAlias.
        /// </summary>
        [Flags]
        public enum c0fEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve c1_flags, the long-named component 1 flags option.
        /// </summary>
        [Flags]
        public enum c1_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve c1f, read and written through Component1FlagsAlias.
        /// </summary>
        [Flags]
        public enum c1fEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve c2_flags, the long-named component 2 flags option.
        /// </summary>
        [Flags]
        public enum c2_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve c2f, read and written through Component2FlagsAlias.
        /// </summary>
        [Flags]
        public enum c2fEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve c3_flags, the long-named component 3 flags option.
        /// </summary>
        [Flags]
        public enum c3_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// These bits serve c3f, the last of the ten flag enums, used by Component3FlagsAlias.
        /// </summary>
        [Flags]
        public enum c3fEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Averaged noise")]
            Averaged = 1,
            [Description("(semi)regular pattern")]
            Pattern = 2,
            [Description("Temporal noise")]
            Temporal = 4,
            [Description("Uniform noise")]
            Uniform = 8,
        }

        /// <summary>
        /// This is the whole-frame seed. Unlike strength and flags it has no short-name twin, so
        /// this is its only property.
        /// </summary>
        [Description("Set component #0 noise seed")]
        [DefaultValue(-1)]
        public int? all_seed
        {
            // Both the definition and this accessor use nameof(all_seed), so renaming the property
            // renames the option key in both places together. The alias properties use string
            // literals instead, and those must be kept in step by hand.
            get { return Options.Int[nameof(all_seed)]; }
            // Assigning null hands null to the Int collection rather than -1. The -1 default lives
            // in the definition and in the DefaultValue attribute, not in the setter.
            set { Options.Int[nameof(all_seed)] = value; }
        }

        /// <summary>
        /// This is the long-name twin of AllStrengthAlias. Both are defined as Int from 0 to 100
        /// with a default of 0, but each reads and writes its own key.
        /// </summary>
        [Description("Set component #0 strength")]
        [DefaultValue(0)]
        public int? all_strength
        {
            get { return Options.Int[nameof(all_strength)]; }
            // This writes only the all_strength key; it does not touch the "alls" entry read by
            // AllStrengthAlias.
            set { Options.Int[nameof(all_strength)] = value; }
        }

        /// <summary>
        /// This exposes the short option "alls" under a readable property name. The key is a
        /// literal, so it must equal the Name in OptionDefinitions exactly for both to refer to one
        /// option.
        /// </summary>
        [Description("Set component #0 strength")]
        [DefaultValue(0)]
        public int? AllStrengthAlias
        {
            // The literal "alls" is the same string as the first definition's Name.
            get { return Options.Int["alls"]; }
            set { Options.Int["alls"] = value; }
        }

        /// <summary>
        /// This is a nullable enum; the definition's default for all_flags is null, so the
        /// attribute uses null rather than none.
        /// </summary>
        [Description("Set component #0 flags")]
        [DefaultValue(null)]
        public all_flagsEnum? all_flags
        {
            // The getter turns the string held in Options.Flags under all_flags into an
            // all_flagsEnum? through FlagsConverter.ParseAsFlags.
            get { return FlagsConverter.ParseAsFlags<all_flagsEnum>(Options.Flags[nameof(all_flags)]); }
            // The setter goes the other way: a value such as Averaged | Uniform (1 + 8 = 9) is
            // converted by ToFlagsString and stored under all_flags.
            set { Options.Flags[nameof(all_flags)] = FlagsConverter.ToFlagsString<all_flagsEnum>(value); }
        }

        /// <summary>
        /// This is the short-name twin of all_flags, typed with allfEnum and stored under the key
        /// "allf".
        /// </summary>
        [Description("Set component #0 flags")]
        [DefaultValue(null)]
        public allfEnum? AllFlagsAlias
        {
            // This performs the same conversion as all_flags but against the "allf" entry of
            // Options.Flags.
            get { return FlagsConverter.ParseAsFlags<allfEnum>(Options.Flags["allf"]); }
            // A value such as Temporal | Uniform (4 + 8 = 12) is written only under "allf", not
            // under all_flags.
            set { Options.Flags["allf"] = FlagsConverter.ToFlagsString<allfEnum>(value); }
        }

        /// <summary>
        /// This seed is for component 0 alone, with the same -1 to 4294967295 range and -1 default
        /// as all_seed, but it is not a main-unit option.
        /// </summary>
        [Description("Set component #0 noise seed")]
        [DefaultValue(-1)]
        public int? c0_seed
        {
            // The key is "c0_seed", taken from nameof like the matching definition.
            get { return Options.Int[nameof(c0_seed)]; }
            set { Options.Int[nameof(c0_seed)] = value; }
        }

        /// <summary>
        /// This is the component 0 strength under its long name, from 0 to 100 with a default of 0;
        /// its short twin is Component0StrengthAlias.
        /// </summary>
        [Description("Set component #0 strength")]
        [DefaultValue(0)]
        public int? c0_strength
        {
            get { return Options.Int[nameof(c0_strength)]; }
            set { Options.Int[nameof(c0_strength)] = value; }
        }

        /// <summary>
        /// This wraps the literal key "c0s". Renaming the property leaves the key alone, but
        /// editing the literal breaks the match with the definition named "c0s".
        /// </summary>
        [Description("Set component #0 strength")]
        [DefaultValue(0)]
        public int? Component0StrengthAlias
        {
            get { return Options.Int["c0s"]; }
            set { Options.Int["c0s"] = value; }
        }

        /// <summary>
        /// These are the component 0 flags under the long name, typed with c0_flagsEnum.
        /// </summary>
        [Description("Set component #0 flags")]
        [DefaultValue(null)]
        public c0_flagsEnum? c0_flags
        {
            get { return FlagsConverter.ParseAsFlags<c0_flagsEnum>(Options.Flags[nameof(c0_flags)]); }
            // For example, setting Averaged | Pattern stores the converted form of value 3 under
            // c0_flags.
            set { Options.Flags[nameof(c0_flags)] = FlagsConverter.ToFlagsString<c0_flagsEnum>(value); }
        }

        /// <summary>
        /// These are the short-name flags for component 0 on the literal key "c0f", typed with
        /// c0fEnum.
        /// </summary>
        [Description("Set component #0 flags")]
        [DefaultValue(null)]
        public c0fEnum? Component0FlagsAlias
        {
            get { return FlagsConverter.ParseAsFlags<c0fEnum>(Options.Flags["c0f"]); }
            set { Options.Flags["c0f"] = FlagsConverter.ToFlagsString<c0fEnum>(value); }
        }

        /// <summary>
        /// This seed is for component 1; its range and default copy the other seed options.
        /// </summary>
        [Description("Set component #1 noise seed")]
        [DefaultValue(-1)]
        public int? c1_seed
        {
            get { return Options.Int[nameof(c1_seed)]; }
            set { Options.Int[nameof(c1_seed)] = value; }
        }

        /// <summary>
        /// This is the component 1 strength under its long name, held under the key "c1_strength".
        /// </summary>
        [Description("Set component #1 strength")]
        [DefaultValue(0)]
        public int? c1_strength
        {
            get { return Options.Int[nameof(c1_strength)]; }
            set { Options.Int[nameof(c1_strength)] = value; }
        }

        /// <summary>
        /// This property covers the short key "c1s", bounded 0 to 100 by its definition.
        /// </summary>
        [Description("Set component #1 strength")]
        [DefaultValue(0)]
        public int? Component1StrengthAlias
        {
            get { return Options.Int["c1s"]; }
            set { Options.Int["c1s"] = value; }
        }

        /// <summary>
        /// These are the component 1 flags through c1_flagsEnum, with a null default.
        /// </summary>
        [Description("Set component #1 flags")]
        [DefaultValue(null)]
        public c1_flagsEnum? c1_flags
        {
            // ParseAsFlags turns the string stored under c1_flags back into a c1_flagsEnum?.
            get { return FlagsConverter.ParseAsFlags<c1_flagsEnum>(Options.Flags[nameof(c1_flags)]); }
            set { Options.Flags[nameof(c1_flags)] = FlagsConverter.ToFlagsString<c1_flagsEnum>(value); }
        }

        /// <summary>
        /// These are the short-name flags for component 1 on the literal key "c1f".
        /// </summary>
        [Description("Set component #1 flags")]
        [DefaultValue(null)]
        public c1fEnum? Component1FlagsAlias
        {
            get { return FlagsConverter.ParseAsFlags<c1fEnum>(Options.Flags["c1f"]); }
            set { Options.Flags["c1f"] = FlagsConverter.ToFlagsString<c1fEnum>(value); }
        }

        /// <summary>
        /// This seed is for component 2 and defaults to -1.
        /// </summary>
        [Description("Set component #2 noise seed")]
        [DefaultValue(-1)]
        public int? c2_seed
        {
            get { return Options.Int[nameof(c2_seed)]; }
            set { Options.Int[nameof(c2_seed)] = value; }
        }

        /// <summary>
        /// This is the component 2 strength under its long name, from 0 to 100.
        /// </summary>
        [Description("Set component #2 strength")]
        [DefaultValue(0)]
        public int? c2_strength
        {
            get { return Options.Int[nameof(c2_strength)]; }
            set { Options.Int[nameof(c2_strength)] = value; }
        }

        /// <summary>
        /// This uses the short key "c2s", which is a separate entry from c2_strength.
        /// </summary>
        [Description("Set component #2 strength")]
        [DefaultValue(0)]
        public int? Component2StrengthAlias
        {
            get { return Options.Int["c2s"]; }
            set { Options.Int["c2s"] = value; }
        }

        /// <summary>
        /// These are the component 2 flags through c2_flagsEnum.
        /// </summary>
        [Description("Set component #2 flags")]
        [DefaultValue(null)]
        public c2_flagsEnum? c2_flags
        {
            get { return FlagsConverter.ParseAsFlags<c2_flagsEnum>(Options.Flags[nameof(c2_flags)]); }
            // For instance, Uniform alone (8) is converted by ToFlagsString and written under
            // c2_flags.
            set { Options.Flags[nameof(c2_flags)] = FlagsConverter.ToFlagsString<c2_flagsEnum>(value); }
        }

        /// <summary>
        /// These are the short-name flags for component 2 on the key "c2f".
        /// </summary>
        [Description("Set component #2 flags")]
        [DefaultValue(null)]
        public c2fEnum? Component2FlagsAlias
        {
            get { return FlagsConverter.ParseAsFlags<c2fEnum>(Options.Flags["c2f"]); }
            set { Options.Flags["c2f"] = FlagsConverter.ToFlagsString<c2fEnum>(value); }
        }

        /// <summary>
        /// This seed is for component 3, the last of the five seed options.
        /// </summary>
        [Description("Set component #3 noise seed")]
        [DefaultValue(-1)]
        public int? c3_seed
        {
            // The key is "c3_seed" via nameof, the same expression as in its definition.
            get { return Options.Int[nameof(c3_seed)]; }
            set { Options.Int[nameof(c3_seed)] = value; }
        }

        /// <summary>
        /// This is the component 3 strength under its long name, from 0 to 100 with a default of 0.
        /// </summary>
        [Description("Set component #3 strength")]
        [DefaultValue(0)]
        public int? c3_strength
        {
            get { return Options.Int[nameof(c3_strength)]; }
            set { Options.Int[nameof(c3_strength)] = value; }
        }

        /// <summary>
        /// This is the alias over "c3s"; like every alias, its key literal must equal the
        /// definition's Name.
        /// </summary>
        [Description("Set component #3 strength")]
        [DefaultValue(0)]
        public int? Component3StrengthAlias
        {
            get { return Options.Int["c3s"]; }
            set { Options.Int["c3s"] = value; }
        }

        /// <summary>
        /// These are the component 3 flags through c3_flagsEnum, with a null default.
        /// </summary>
        [Description("Set component #3 flags")]
        [DefaultValue(null)]
        public c3_flagsEnum? c3_flags
        {
            // The getter parses the string under c3_flags into a c3_flagsEnum?.
            get { return FlagsConverter.ParseAsFlags<c3_flagsEnum>(Options.Flags[nameof(c3_flags)]); }
            set { Options.Flags[nameof(c3_flags)] = FlagsConverter.ToFlagsString<c3_flagsEnum>(value); }
        }

        /// <summary>
        /// These are the short-name flags for component 3, the last of the ten flag properties, on
        /// the key "c3f".
        /// </summary>
        [Description("Set component #3 flags")]
        [DefaultValue(null)]
        public c3fEnum? Component3FlagsAlias
        {
            // The getter reads "c3f" and parses it as c3fEnum.
            get { return FlagsConverter.ParseAsFlags<c3fEnum>(Options.Flags["c3f"]); }
            // The setter writes the converted flags string only under "c3f".
            set { Options.Flags["c3f"] = FlagsConverter.ToFlagsString<c3fEnum>(value); }
        }
    }
}
