/*
 * Describes the scale2ref video filter to the filter model: two video input pins and two output
 * pins, each pair named "default" and "ref", a static catalogue of option definitions, and typed
 * properties over the option values. The constructor hands the key, the description, the pins,
 * three capability switches and the shared OptionDefinitions to VideoFilterBase. Each property
 * reads or writes one of the base class's Options stores (String, Bool, Int, Double) by a string
 * key. A property therefore reaches only the entry whose key text it passes, so definition names
 * and property keys must stay spelled alike.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Scale the input video size and/or convert the image format to the given reference
    /// </summary>
    [Serializable]
    public sealed class scale2ref : VideoFilterBase
    {
        /// <summary>
        /// Every option definition and every enum value in this class carries this same flag pair,
        /// marking each option as a video parameter used in filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;
        /// <summary>
        /// Handed to VideoFilterBase as the filter key; it is spelled like the class name.
        /// </summary>
        private const string ConstKey = "scale2ref";
        private const string ConstDescription = "Scale the input video size and/or convert the image format to the given reference";

        /// <summary>
        /// Inputs are listed in pin-index order, "default" at 0 and "ref" at 1. Both have empty
        /// color format arrays, so neither pin names an allowed format here. The array and its pin
        /// objects are static: one set for the whole type, passed to the base constructor of every
        /// instance.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0) { AllowedColorFormats = new ColorFormats[] {}, }
            , new VideoInputPin("ref", 1) { AllowedColorFormats = new ColorFormats[] {}, }
            ,
        };

        /// <summary>
        /// The outputs mirror the inputs, with "default" at 0 and "ref" at 1, so the filter has two
        /// outputs as well as two inputs. Like the inputs, this array is shared by all instances.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0) { AllowedColorFormats = new ColorFormats[] {}, }
            , new VideoOutputPin("ref", 1) { AllowedColorFormats = new ColorFormats[] {}, }
            ,
        };

        /// <summary>
        /// These three switches reach the base constructor in this order: slice threading,
        /// timeline, commands. All are false for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Every instance gets the same static pin arrays and the same OptionDefinitions. Static
        /// initialisers run before the first instance is built, so these arguments are already set
        /// when the base constructor sees them.
        /// </summary>
        public scale2ref()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry gives a key, a description and a default, and numeric entries add a minimum
        /// and maximum. The int and double entries span the full Int32 range, while
        /// force_divisible_by allows 1 to 256 with default 1. Keys come from nameof, so renaming a
        /// property renames its key. The eval key is a literal because the property is called Eval
        /// and nameof would give "Eval". In the range enums, alias entries reuse the name text of
        /// their shared value: unknown (0) carries the auto name, jpeg and pc (2) the full name,
        /// and mpeg and tv (1) the limited name.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(nameof(@w), @"Output video width", null, ConstFlags1)

            , new OptionDefString(nameof(@h), @"Output video height", null, ConstFlags1)

            , new OptionDefEnum(nameof(@flags), @"Flags to pass to libswscale", 0, ConstFlags1, default, default, null,
                new EnumValueCollection
                {
                })

            , new OptionDefBool(nameof(@interl), @"Set interlacing", false, "False", ConstFlags1)

            , new OptionDefString(nameof(@in_color_matrix), @"Set input YCbCr type", null, ConstFlags1)

            , new OptionDefString(nameof(@out_color_matrix), @"Set output YCbCr type", null, ConstFlags1)

            , new OptionDefEnum(nameof(@in_range), @"Set input color range", 0, ConstFlags1, default, default, null,
                new EnumValueCollection
                {
                    { (int)@in_rangeEnum.auto, @"@in_rangeEnum.auto", @"The auto value", ConstFlags1 },
                    { (int)@in_rangeEnum.unknown, @"@in_rangeEnum.auto", @"The unknown value", ConstFlags1 },
                    { (int)@in_rangeEnum.full, @"@in_rangeEnum.full", @"The full value", ConstFlags1 },
                    { (int)@in_rangeEnum.limited, @"@in_rangeEnum.limited", @"The limited value", ConstFlags1 },
                    { (int)@in_rangeEnum.jpeg, @"@in_rangeEnum.full", @"The jpeg value", ConstFlags1 },
                    { (int)@in_rangeEnum.mpeg, @"@in_rangeEnum.limited", @"The mpeg value", ConstFlags1 },
                    { (int)@in_rangeEnum.Tv, @"@in_rangeEnum.limited", @"The tv value", ConstFlags1 },
                    { (int)@in_rangeEnum.Pc, @"@in_rangeEnum.full", @"The pc value", ConstFlags1 },
                })

            , new OptionDefEnum(nameof(@out_range), @"Set output color range", 0, ConstFlags1, default, default, null,
                new EnumValueCollection
                {
                    { (int)@out_rangeEnum.auto, @"@out_rangeEnum.auto", @"The auto value", ConstFlags1 },
                    { (int)@out_rangeEnum.unknown, @"@out_rangeEnum.auto", @"The unknown value", ConstFlags1 },
                    { (int)@out_rangeEnum.full, @"@out_rangeEnum.full", @"The full value", ConstFlags1 },
                    { (int)@out_rangeEnum.limited, @"@out_rangeEnum.limited", @"The limited value", ConstFlags1 },
                    { (int)@out_rangeEnum.jpeg, @"@out_rangeEnum.full", @"The jpeg value", ConstFlags1 },
                    { (int)@out_rangeEnum.mpeg, @"@out_rangeEnum.limited", @"The mpeg value", ConstFlags1 },
                    { (int)@out_rangeEnum.Tv, @"@out_rangeEnum.limited", @"The tv value", ConstFlags1 },
                    { (int)@out_rangeEnum.Pc, @"@out_rangeEnum.full", @"The pc value", ConstFlags1 },
                })

            , new OptionDefInt(nameof(@in_v_chr_pos), @"Input vertical chroma position in luma grid/256", -513, ConstFlags1, -2147483648, 2147483647)

            , new OptionDefInt(nameof(@in_h_chr_pos), @"Input horizontal chroma position in luma grid/256", -513, ConstFlags1, -2147483648, 2147483647)

            , new OptionDefInt(nameof(@out_v_chr_pos), @"Output vertical chroma position in luma grid/256", -513, ConstFlags1, -2147483648, 2147483647)

            , new OptionDefInt(nameof(@out_h_chr_pos), @"Output horizontal chroma position in luma grid/256", -513, ConstFlags1, -2147483648, 2147483647)

            , new OptionDefEnum(nameof(@force_original_aspect_ratio), @"Decrease or increase w/h if necessary to keep the original AR", 0, ConstFlags1, default, default, null,
                new EnumValueCollection
                {
                    { (int)@force_original_aspect_ratioEnum.disable, @"@force_original_aspect_ratioEnum.disable", @"The disable value", ConstFlags1 },
                    { (int)@force_original_aspect_ratioEnum.decrease, @"@force_original_aspect_ratioEnum.decrease", @"The decrease value", ConstFlags1 },
                    { (int)@force_original_aspect_ratioEnum.increase, @"@force_original_aspect_ratioEnum.increase", @"The increase value", ConstFlags1 },
                })

            , new OptionDefInt(nameof(@force_divisible_by), @"Enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used", 1, ConstFlags1, 1, 256)

            , new OptionDefDouble(nameof(@param0), @"Scaler param 0", 123456, ConstFlags1, -2147483648, 2147483647)

            , new OptionDefDouble(nameof(@param1), @"Scaler param 1", 123456, ConstFlags1, -2147483648, 2147483647)

            , new OptionDefEnum(@"eval", @"Specify when to evaluate expressions", 0, ConstFlags1, default, default, null,
                new EnumValueCollection
                {
                    { (int)@evalEnum.init, @"@evalEnum.init", @"Eval expressions once during initialization", ConstFlags1 },
                    { (int)@evalEnum.frame, @"@evalEnum.frame", @"Eval expressions during initialization and per-frame", ConstFlags1 },
                })

        };

        /// <summary>
        /// Flags to pass to libswscale
        /// </summary>
        [Description(@"Flags to pass to libswscale")]
        [DefaultValue(null)]
        public string flags
        {
            // The value passes through the String store as text under "flags"; this property does
            // no enum conversion.
            get => Options.String[@"flags"];
            set => Options.String[@"flags"] = value;
        }

        /// <summary>
        /// Output video width
        /// </summary>
        [Description(@"Output video width")]
        public string w
        {
            // Reads and writes the "w" key, which is the name the width definition uses.
            get => Options.String[@"w"];
            set => Options.String[@"w"] = value;
        }

        /// <summary>
        /// Output video width
        /// </summary>
        [Description(@"Output video width")]
        public string width
        {
            // Uses the key "width", not "w", so this property and the w property address different
            // entries in the String store. Set the one whose key the consumer reads.
            get => Options.String[@"width"];
            set => Options.String[@"width"] = value;
        }

        /// <summary>
        /// Output video height
        /// </summary>
        [Description(@"Output video height")]
        public string h
        {
            // Reads and writes the "h" key, which is the name the height definition uses.
            get => Options.String[@"h"];
            set => Options.String[@"h"] = value;
        }

        /// <summary>
        /// Output video height
        /// </summary>
        [Description(@"Output video height")]
        public string height
        {
            // Uses the key "height", not "h", so this property and the h property address
            // different String store entries.
            get => Options.String[@"height"];
            set => Options.String[@"height"] = value;
        }

        /// <summary>
        /// Set interlacing
        /// </summary>
        [Description(@"Set interlacing")]
        [DefaultValue(false)]
        public bool? interl
        {
            // Typed bool? to match the Bool store. The definition's default is false, which the
            // attribute repeats.
            get => Options.Bool[@"interl"];
            set => Options.Bool[@"interl"] = value;
        }

        /// <summary>
        /// Set input YCbCr type
        /// </summary>
        [Description(@"Set input YCbCr type")]
        [DefaultValue(null)]
        public string in_color_matrix
        {
            // Plain text through the String store. The definition gives no default (null).
            get => Options.String[@"in_color_matrix"];
            set => Options.String[@"in_color_matrix"] = value;
        }

        /// <summary>
        /// Set output YCbCr type
        /// </summary>
        [Description(@"Set output YCbCr type")]
        public string out_color_matrix
        {
            // Same handling as in_color_matrix, but under the output key.
            get => Options.String[@"out_color_matrix"];
            set => Options.String[@"out_color_matrix"] = value;
        }

        /// <summary>
        /// Symbolic constants for in_rangeEnum
        /// </summary>
        public enum in_rangeEnum
        {
            /// <summary>The auto value</summary>
            [Description(@"The auto value")]
            auto = 0,
            /// <summary>The unknown value</summary>
            [Description(@"The unknown value")]
            unknown = 0,
            /// <summary>The full value</summary>
            [Description(@"The full value")]
            full = 2,
            /// <summary>The limited value</summary>
            [Description(@"The limited value")]
            limited = 1,
            /// <summary>The jpeg value</summary>
            [Description(@"The jpeg value")]
            jpeg = 2,
            /// <summary>The mpeg value</summary>
            [Description(@"The mpeg value")]
            mpeg = 1,
            /// <summary>The tv value</summary>
            [Description(@"The tv value")]
            Tv = 1,
            /// <summary>The pc value</summary>
            [Description(@"The pc value")]
            Pc = 2,
        }

        /// <summary>
        /// Set input color range
        /// </summary>
        [Description(@"Set input color range")]
        [DefaultValue((int)@in_rangeEnum.auto)]
        public in_rangeEnum? in_range
        {
            // The enum gives several names to each number: auto and unknown are 0, limited, mpeg
            // and Tv are 1, and full, jpeg and Pc are 2. A value read back compares equal to every
            // alias of its number, and which alias ToString returns is not fixed, so compare by
            // value, not by name. A null from the store stays null through the nullable cast.
            get => (in_rangeEnum?)Options.Int[@"in_range"];
            // Any alias stores the same int; for example jpeg, Pc and full all store 2.
            set => Options.Int[@"in_range"] = (int?)value;
        }

        /// <summary>
        /// Symbolic constants for out_rangeEnum
        /// </summary>
        public enum out_rangeEnum
        {
            /// <summary>The auto value</summary>
            [Description(@"The auto value")]
            auto = 0,
            /// <summary>The unknown value</summary>
            [Description(@"The unknown value")]
            unknown = 0,
            /// <summary>The full value</summary>
            [Description(@"The full value")]
            full = 2,
            /// <summary>The limited value</summary>
            [Description(@"The limited value")]
            limited = 1,
            /// <summary>The jpeg value</summary>
            [Description(@"The jpeg value")]
            jpeg = 2,
            /// <summary>The mpeg value</summary>
            [Description(@"The mpeg value")]
            mpeg = 1,
            /// <summary>The tv value</summary>
            [Description(@"The tv value")]
            Tv = 1,
            /// <summary>The pc value</summary>
            [Description(@"The pc value")]
            Pc = 2,
        }

        /// <summary>
        /// Set output color range
        /// </summary>
        [Description(@"Set output color range")]
        [DefaultValue((int)@out_rangeEnum.auto)]
        public out_rangeEnum? out_range
        {
            // Same aliasing as in_range: reading 1 gives a value equal to limited, mpeg and Tv
            // alike.
            get => (out_rangeEnum?)Options.Int[@"out_range"];
            // A null value passes to the Int store as null rather than as 0 (auto).
            set => Options.Int[@"out_range"] = (int?)value;
        }

        /// <summary>
        /// Input vertical chroma position in luma grid/256
        /// </summary>
        [Description(@"Input vertical chroma position in luma grid/256")]
        [DefaultValue(-513)]
        public int? in_v_chr_pos
        {
            // The value goes through the Int store unchanged. The definition accepts any Int32 and
            // defaults to -513, which the attribute repeats.
            get => Options.Int[@"in_v_chr_pos"];
            set => Options.Int[@"in_v_chr_pos"] = value;
        }

        /// <summary>
        /// Input horizontal chroma position in luma grid/256
        /// </summary>
        [Description(@"Input horizontal chroma position in luma grid/256")]
        [DefaultValue(-513)]
        public int? in_h_chr_pos
        {
            // Same store, range and default as the vertical input position.
            get => Options.Int[@"in_h_chr_pos"];
            set => Options.Int[@"in_h_chr_pos"] = value;
        }

        /// <summary>
        /// Output vertical chroma position in luma grid/256
        /// </summary>
        [Description(@"Output vertical chroma position in luma grid/256")]
        [DefaultValue(-513)]
        public int? out_v_chr_pos
        {
            // Output-side counterpart of in_v_chr_pos, with the same range and default.
            get => Options.Int[@"out_v_chr_pos"];
            set => Options.Int[@"out_v_chr_pos"] = value;
        }

        /// <summary>
        /// Output horizontal chroma position in luma grid/256
        /// </summary>
        [Description(@"Output horizontal chroma position in luma grid/256")]
        [DefaultValue(-513)]
        public int? out_h_chr_pos
        {
            // Output-side counterpart of in_h_chr_pos, with the same range and default.
            get => Options.Int[@"out_h_chr_pos"];
            set => Options.Int[@"out_h_chr_pos"] = value;
        }

        /// <summary>
        /// Symbolic constants for force_original_aspect_ratioEnum
        /// </summary>
        public enum force_original_aspect_ratioEnum
        {
            /// <summary>The disable value</summary>
            [Description(@"The disable value")]
            disable = 0,
            /// <summary>The decrease value</summary>
            [Description(@"The decrease value")]
            decrease = 1,
            /// <summary>The increase value</summary>
            [Description(@"The increase value")]
            increase = 2,
        }

        /// <summary>
        /// Decrease or increase w/h if necessary to keep the original AR
        /// </summary>
        [Description(@"Decrease or increase w/h if necessary to keep the original AR")]
        [DefaultValue((int)@force_original_aspect_ratioEnum.disable)]
        public force_original_aspect_ratioEnum? force_original_aspect_ratio
        {
            // disable, decrease and increase are 0, 1 and 2, the same numbers as the definition
            // entries, so the casts in both directions keep the selection.
            get => (force_original_aspect_ratioEnum?)Options.Int[@"force_original_aspect_ratio"];
            set => Options.Int[@"force_original_aspect_ratio"] = (int?)value;
        }

        /// <summary>
        /// Enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used
        /// </summary>
        [Description(@"Enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used")]
        [DefaultValue(1)]
        public int? force_divisible_by
        {
            // The definition bounds this to 1 to 256 with default 1. Its description ties it to
            // force_original_aspect_ratio being in use.
            get => Options.Int[@"force_divisible_by"];
            set => Options.Int[@"force_divisible_by"] = value;
        }

        /// <summary>
        /// Scaler param 0
        /// </summary>
        [Description(@"Scaler param 0")]
        [DefaultValue(123456)]
        public double? param0
        {
            // Goes through the Double store. The default 123456 appears in both the attribute and
            // the definition.
            get => Options.Double[@"param0"];
            set => Options.Double[@"param0"] = value;
        }

        /// <summary>
        /// Scaler param 1
        /// </summary>
        [Description(@"Scaler param 1")]
        [DefaultValue(123456)]
        public double? param1
        {
            // Mirrors param0: the same store, bounds and default.
            get => Options.Double[@"param1"];
            set => Options.Double[@"param1"] = value;
        }

        /// <summary>
        /// Symbolic constants for evalEnum
        /// </summary>
        public enum evalEnum
        {
            /// <summary>Eval expressions once during initialization</summary>
            [Description(@"Eval expressions once during initialization")]
            init = 0,
            /// <summary>Eval expressions during initialization and per-frame</summary>
            [Description(@"Eval expressions during initialization and per-frame")]
            frame = 1,
        }

        /// <summary>
        /// Specify when to evaluate expressions
        /// </summary>
        [Description(@"Specify when to evaluate expressions")]
        [DefaultValue((int)@evalEnum.init)]
        public evalEnum? Eval
        {
            // The key is lowercase "eval" to match the literal in OptionDefinitions, while the
            // property name is capitalised.
            get => (evalEnum?)Options.Int[@"eval"];
            // init stores 0 and frame stores 1, the two values the definition lists.
            set => Options.Int[@"eval"] = (int?)value;
        }
    }
}
