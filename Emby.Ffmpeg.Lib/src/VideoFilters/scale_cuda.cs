/*
 * Describes the scale_cuda video filter: one input pin and one output pin, both named "default"
 * and both restricted to the cuda color format, plus a static table of option definitions and
 * typed properties over the option values. The constructor passes the key, the description, the
 * pins, three false capability switches and OptionDefinitions to VideoFilterBase. Each property
 * then reads or writes a base Options store (String, Int, PixFmt, Bool, Float) under the key its
 * definition uses.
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
    /// GPU accelerated video resizer
    /// </summary>
    [Serializable]
    public sealed class scale_cuda : VideoFilterBase
    {
        /// <summary>
        /// Every option definition and every enum entry in this class uses this flag pair.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "scale_cuda";
        private const string ConstDescription = "GPU accelerated video resizer";

        /// <summary>
        /// ColorFormats.cuda is the only format listed for the input; scale2ref's pins, by
        /// contrast, list none.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.cuda })
            ,
        };

        /// <summary>
        /// The output declares the same single cuda format as the input. The format option below is
        /// a separate value held in the PixFmt store.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.cuda })
            ,
        };

        /// <summary>
        /// Slice threading, timeline and commands, in the order the base constructor takes them;
        /// all three are false.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Every instance shares the static pins and OptionDefinitions, which static initialisation
        /// sets before the first instance is built.
        /// </summary>
        public scale_cuda()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The enum entries give explicit bounds: 0 to 4 for interp_algo and 0 to 2 for
        /// force_original_aspect_ratio. Their names are the plain value words. force_divisible_by
        /// is bounded 1 to 256, and param spans the full float range. Keys come from nameof, so
        /// renaming a property renames its key.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(nameof(@w), @"Output video width", null, ConstFlags1)

            , new OptionDefString(nameof(@h), @"Output video height", null, ConstFlags1)

            , new OptionDefEnum(nameof(@interp_algo), @"Interpolation algorithm used for resizing", 0, ConstFlags1, 0, 4, null,
                new EnumValueCollection
                {
                    { (int)@interp_algoEnum.nearest, @"nearest", @"nearest neighbour", ConstFlags1 },
                    { (int)@interp_algoEnum.bilinear, @"bilinear", @"bilinear", ConstFlags1 },
                    { (int)@interp_algoEnum.bicubic, @"bicubic", @"bicubic", ConstFlags1 },
                    { (int)@interp_algoEnum.lanczos, @"lanczos", @"lanczos", ConstFlags1 },
                })

            , new OptionDefPixFmt(nameof(@format), @"Output video pixel format", null, ConstFlags1)

            , new OptionDefBool(nameof(@passthrough), @"Do not process frames at all if parameters match", true, "True", ConstFlags1)

            , new OptionDefFloat(nameof(@param), @"Algorithm-Specific parameter", 999999, ConstFlags1, float.MinValue, float.MaxValue)

            , new OptionDefEnum(nameof(@force_original_aspect_ratio), @"decrease or increase w/h if necessary to keep the original AR", 0, ConstFlags1, 0, 2, null,
                new EnumValueCollection
                {
                    { (int)@force_original_aspect_ratioEnum.disable, @"disable", null, ConstFlags1 },
                    { (int)@force_original_aspect_ratioEnum.decrease, @"decrease", null, ConstFlags1 },
                    { (int)@force_original_aspect_ratioEnum.increase, @"increase", null, ConstFlags1 },
                })

            , new OptionDefInt(nameof(@force_divisible_by), @"enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used", 1, ConstFlags1, 1, 256)

        };

        /// <summary>
        /// Output video width
        /// </summary>
        [Description(@"Output video width")]
        [DefaultValue(null)]
        public string w
        {
            // Text through the String store under "w". The definition's default is null.
            get => Options.String[@"w"];
            set => Options.String[@"w"] = value;
        }

        /// <summary>
        /// Output video height
        /// </summary>
        [Description(@"Output video height")]
        [DefaultValue(null)]
        public string h
        {
            // Text through the String store under "h", handled the same way as w.
            get => Options.String[@"h"];
            set => Options.String[@"h"] = value;
        }

        /// <summary>
        /// Symbolic constants for interp_algoEnum
        /// </summary>
        public enum interp_algoEnum
        {
            /// <summary>Nearest neighbour</summary>
            [Description(@"Nearest neighbour")]
            nearest = 1,
            /// <summary>Bilinear</summary>
            [Description(@"Bilinear")]
            bilinear = 2,
            /// <summary>Bicubic</summary>
            [Description(@"Bicubic")]
            bicubic = 3,
            /// <summary>Lanczos</summary>
            [Description(@"Lanczos")]
            lanczos = 4,
        }

        /// <summary>
        /// Interpolation algorithm used for resizing
        /// </summary>
        [Description(@"Interpolation algorithm used for resizing")]
        [DefaultValue(0)]
        public interp_algoEnum? interp_algo
        {
            // The definition allows 0 to 4 and defaults to 0, while the enum names only 1
            // (nearest) to 4 (lanczos). A stored 0 reads back as an interp_algoEnum value with no
            // named member, so code that switches on this property needs a branch for it.
            get => (interp_algoEnum?)Options.Int[@"interp_algo"];
            set => Options.Int[@"interp_algo"] = (int?)value;
        }

        /// <summary>
        /// Output video pixel format
        /// </summary>
        [Description(@"Output video pixel format")]
        public ColorFormats? format
        {
            // The PixFmt store returns ColorFormats? directly, so no cast is needed. The
            // definition has no default.
            get => Options.PixFmt[@"format"];
            set => Options.PixFmt[@"format"] = value;
        }

        /// <summary>
        /// Do not process frames at all if parameters match
        /// </summary>
        [Description(@"Do not process frames at all if parameters match")]
        [DefaultValue(true)]
        public bool? passthrough
        {
            // Defaults to true in both the definition and the attribute. Its description says
            // frames go unprocessed when the parameters match.
            get => Options.Bool[@"passthrough"];
            set => Options.Bool[@"passthrough"] = value;
        }

        /// <summary>
        /// Algorithm-Specific parameter
        /// </summary>
        [Description(@"Algorithm-Specific parameter")]
        [DefaultValue(999999)]
        public float? param
        {
            // Uses the Float store, unlike scale2ref's param0 and param1, which use the Double
            // store. The default is 999999, with bounds float.MinValue to float.MaxValue.
            get => Options.Float[@"param"];
            set => Options.Float[@"param"] = value;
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
            // The members 0, 1 and 2 fall within the definition's 0 to 2 bounds, so each named
            // member round-trips through the Int store.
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
            // The definition bounds this to 1 to 256 with default 1, matching the attribute.
            get => Options.Int[@"force_divisible_by"];
            set => Options.Int[@"force_divisible_by"] = value;
        }
    }
}
