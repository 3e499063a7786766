/*
 * Describes the FFmpeg scale_vaapi video filter to the surrounding filter model: one video input
 * pin and one video output pin, its option schema, and typed properties for each option. The
 * schema is built once into the static OptionDefinitions collection and handed to the base
 * constructor, so every instance shares it. Each property reads and writes the base class's
 * Options store through a string or int indexer whose key equals the definition's name. The three
 * nested enums give names to the integer codes that the enum options accept.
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
    [Serializable]
    public sealed class scale_vaapi : VideoFilterBase
    {
        /// <summary>
        /// Every option defined below carries this same pair of flags, marking it as a video
        /// filtering parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "scale_vaapi";
        private const string ConstDescription = "Scale to/from VAAPI surfaces";
        /// <summary>
        /// Static readonly, so these same pin arrays are passed to every instance rather than built
        /// again on each construction.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default")};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default")};
        /// <summary>
        /// These three values tell the base class that the filter declares no slice threading, no
        /// timeline support and no runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public scale_vaapi()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Initialised once when the type is first used; the initialiser only reads constants, so
        /// its position among the static members does not change the result.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = CreateOptionDefinitions();

        private static OptionDefCollection CreateOptionDefinitions()
        {
            var definitions = new OptionDefCollection();
            // nameof ties each definition name to its property, but the properties use string
            // literals as keys, so renaming a property without changing its literal would split
            // the definition from the stored value.
            definitions.Add(new OptionDefString(nameof(w), "Output video width", flags: ConstFlags1));
            definitions.Add(new OptionDefString(nameof(h), "Output video height", flags: ConstFlags1));
            definitions
                .Add(new OptionDefString(nameof(format), "Output video format (software format of hardware frames)",
                    flags: ConstFlags1));

            // Default 512 selects hq; the range 0 to 768 spans the four codes, which step by 256
            // and match the members of modeEnum.
            definitions.Add(new OptionDefEnum(nameof(mode), "Scaling mode", 512, ConstFlags1, 0, 768, null,
                new EnumValueCollection
                {
                    {0, "default", "Use the default (depend on the driver) scaling algorithm", ConstFlags1},
                    {256, "fast", "Use fast scaling algorithm", ConstFlags1},
                    {512, "hq", "Use high quality scaling algorithm", ConstFlags1},
                    {768, "nl_anamorphic", "Use nolinear anamorphic scaling algorithm", ConstFlags1}
                }));

            definitions.Add(new OptionDefString(nameof(out_color_matrix), "Output colour matrix coefficient set",
                flags: ConstFlags1));
            // Six names map onto two codes: full, jpeg and pc are 2, while limited, mpeg and tv
            // are 1. The default 0 lies inside the 0 to 2 range but has no name here.
            definitions.Add(new OptionDefEnum(nameof(out_range), "Output colour range", 0, ConstFlags1, 0, 2, null,
                new EnumValueCollection
                {
                    {2, "full", "Full range", ConstFlags1},
                    {1, "limited", "Limited range", ConstFlags1},
                    {2, "jpeg", "Full range", ConstFlags1},
                    {1, "mpeg", "Limited range", ConstFlags1},
                    {1, "tv", "Limited range", ConstFlags1},
                    {2, "pc", "Full range", ConstFlags1}
                }));
            definitions.Add(new OptionDefString(nameof(out_color_primaries), "Output colour primaries",
                flags: ConstFlags1));
            definitions.Add(new OptionDefString(nameof(out_color_transfer), "Output colour transfer characteristics",
                flags: ConstFlags1));
            definitions.Add(new OptionDefString(nameof(out_chroma_location), "Output chroma sample location",
                flags: ConstFlags1));

            // Codes 0, 1 and 2 equal the members of force_original_aspect_ratioEnum; these entries
            // pass null as their description.
            definitions.Add(new OptionDefEnum(nameof(force_original_aspect_ratio), "decrease or increase w/h if necessary to keep the original AR", 0, ConstFlags1, 0, 2, null,
                new EnumValueCollection
                {
                    {0, "disable", null, ConstFlags1},
                    {1, "decrease", null, ConstFlags1},
                    {2, "increase", null, ConstFlags1}
                }));
            // Per its text this only matters when force_original_aspect_ratio is not disable; the
            // default 1 is also the smallest value in the 1 to 256 range.
            definitions.Add(new OptionDefInt(nameof(force_divisible_by), "enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used", 1, ConstFlags1, 1, 256));

            // Only a lower bound of 0 is given, with no maximum; 0 is also the default.
            definitions.Add(new OptionDefInt(nameof(threads), "Allowed number of threads", 0, ConstFlags1, 0));

            // The default -1 is also the declared minimum.
            definitions.Add(new OptionDefInt(nameof(extra_hw_frames),
                "Number of extra hardware frames to allocate for the user", -1, ConstFlags1, -1));

            return definitions;
        }

        /// <summary>
        /// The DefaultValue and Description attributes repeat what the definition states and are
        /// not derived from it, so both places need the same edit.
        /// </summary>
        [DefaultValue(null)]
        [Description("Output video width")]
        public string w
        {
            get => Options.String["w"];
            set => Options.String["w"] = value;
        }

        [DefaultValue(null)]
        [Description("Output video height")]
        public string h
        {
            get => Options.String["h"];
            set => Options.String["h"] = value;
        }

        /// <summary>
        /// Unlike w and h, this property carries no DefaultValue attribute.
        /// </summary>
        [Description("Output video format (software format of hardware frames)")]
        public string format
        {
            get => Options.String["format"];
            set => Options.String["format"] = value;
        }

        [DefaultValue(512)]
        [Description("Scaling mode")]
        public modeEnum? mode
        {
            // The nullable casts pass null through in both directions; a stored integer outside 0,
            // 256, 512 and 768 still casts, yielding an unnamed modeEnum value.
            get => (modeEnum?) Options.Int["mode"];
            set => Options.Int["mode"] = (int?) value;
        }
        
        [Description("Output colour matrix coefficient set")]
        public string out_color_matrix
        {
            get => Options.String["out_color_matrix"];
            set => Options.String["out_color_matrix"] = value;
        }
        
        [DefaultValue(0)]
        [Description("Output colour range")]
        public out_rangeEnum? out_range
        {
            // With the default 0 the getter returns out_rangeEnum value 0, which matches no
            // member; for 1 or 2, any of that code's aliases may appear when the value is turned
            // into text, since they are equal.
            get => (out_rangeEnum?) Options.Int["out_range"];
            set => Options.Int["out_range"] = (int?) value;
        }

        [Description("Output colour primaries")]
        public string out_color_primaries
        {
            get => Options.String["out_color_primaries"];
            set => Options.String["out_color_primaries"] = value;
        }

        [Description("Output colour transfer characteristics")]
        public string out_color_transfer
        {
            get => Options.String["out_color_transfer"];
            set => Options.String["out_color_transfer"] = value;
        }

        [Description("Output chroma sample location")]
        public string out_chroma_location
        {
            get => Options.String["out_chroma_location"];
            set => Options.String["out_chroma_location"] = value;
        }

        [DefaultValue(0)]
        [Description("Decrease or increase w/h if necessary to keep the original AR")]
        public force_original_aspect_ratioEnum? force_original_aspect_ratio
        {
            // Same pattern as mode: null stays null, and the integer code is cast without checking
            // it against the three members.
            get => (force_original_aspect_ratioEnum?) Options.Int["force_original_aspect_ratio"];
            set => Options.Int["force_original_aspect_ratio"] = (int?) value;
        }

        [DefaultValue(1)]
        [Description("Enforce that the output resolution is divisible by a defined integer when force_original_aspect_ratio is used")]
        public int? force_divisible_by
        {
            get => Options.Int["force_divisible_by"];
            set => Options.Int["force_divisible_by"] = value;
        }

        [DefaultValue(0)]
        [Description("Allowed number of threads")]
        public int? threads
        {
            get => Options.Int["threads"];
            set => Options.Int["threads"] = value;
        }

        [DefaultValue(-1)]
        [Description("Number of extra hardware frames to allocate for the user")]
        public int? extra_hw_frames
        {
            get => Options.Int["extra_hw_frames"];
            set => Options.Int["extra_hw_frames"] = value;
        }

        /// <summary>
        /// Member values must stay equal to the codes listed for mode in CreateOptionDefinitions,
        /// because the properties cast the stored integer directly.
        /// </summary>
        public enum modeEnum
        {
            [Description("Use the default (depend on the driver) scaling algorithm")]
            @default = 0,
            [Description("Use fast scaling algorithm")]
            fast = 256,
            [Description("Use high quality scaling algorithm")]
            hq = 512,
            [Description("Use nolinear anamorphic scaling algorithm")]
            nl_anamorphic = 768
        }

        /// <summary>
        /// Aliases share values, so full, jpeg and pc compare equal, as do limited, mpeg and tv,
        /// and they cannot be told apart once assigned.
        /// </summary>
        public enum out_rangeEnum
        {
            [Description("Full range")]
            full = 2,
            [Description("Limited range")]
            limited = 1,
            [Description("Full range")]
            jpeg = 2,
            [Description("Limited range")]
            mpeg = 1,
            [Description("Limited range")]
            tv = 1,
            [Description("Full range")]
            pc = 2
        }

        /// <summary>
        /// These descriptions differ from the definition entries, which give none.
        /// </summary>
        public enum force_original_aspect_ratioEnum
        {
            [Description("The disable value")]
            disable = 0,
            [Description("The decrease value")]
            decrease = 1,
            [Description("The increase value")]
            increase = 2
        }
    }
}
