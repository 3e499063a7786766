using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Filter Name tblend
    /// 
    /// Blend successive frames
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class tblend : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {

        /// <summary>
        /// All fifteen option definitions below share this flag set, so changing it changes every
        /// mode, expression and opacity option together.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((Emby.Ffmpeg.Model.Enums.AvOptionFlags.Video | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering)));
        /// <summary>
        /// The base class receives this as the filter name; it has to stay equal to the name in the
        /// class summary.
        /// </summary>
        private const string ConstKey = "tblend";
        private const string ConstDescription = "Blend successive frames";
        /// <summary>
        /// Single video input named "default". Readonly fixes only the reference, and all instances
        /// share the elements.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] {
                new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin("default", Emby.Ffmpeg.Model.Enums.AvMediaType.AVMEDIA_TYPE_VIDEO)};
        /// <summary>
        /// Single video output named "default", shared by all instances like the input array.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] {
                new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin("default", Emby.Ffmpeg.Model.Enums.AvMediaType.AVMEDIA_TYPE_VIDEO)};
        /// <summary>
        /// Slice threading is true here, unlike swaprect and swapuv. All three flags are bool and
        /// go to the base by position, so their order in the constructor call must not change.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// tblend constructor
        /// </summary>
        public tblend() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// There are fifteen definitions: five integer modes, five string expressions and five
        /// double opacities. Each group covers c0 to c3 plus an all_ entry. Each mode definition
        /// takes its enum only as a Type argument, so passing the wrong one, for example
        /// c1_modeEnum for c0_mode, still compiles. Keep each typeof matching the enum its property
        /// casts to. This static initializer runs before any constructor, so OptionDefinitions is
        /// filled when the base receives it.
        /// </summary>
        private static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection ConstOptions = new OptionDefCollection(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase[] {
                    new Emby.Ffmpeg.Model.Options.Definitions.IntOptionDef("c0_mode", ConstFlags1, typeof(c0_modeEnum))
                    {
                        // This description is repeated in the property's Description attribute and
                        // XML summary, so edit all three together. The default normal has the
                        // number 0, matching DefaultValueAttribute(0) on c0_mode.
                        Description = "Set component #0 blend mode",
                        DefaultValue = c0_modeEnum.normal,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.IntOptionDef("c1_mode", ConstFlags1, typeof(c1_modeEnum))
                    {
                        Description = "Set component #1 blend mode",
                        DefaultValue = c1_modeEnum.normal,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.IntOptionDef("c2_mode", ConstFlags1, typeof(c2_modeEnum))
                    {
                        Description = "Set component #2 blend mode",
                        DefaultValue = c2_modeEnum.normal,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.IntOptionDef("c3_mode", ConstFlags1, typeof(c3_modeEnum))
                    {
                        Description = "Set component #3 blend mode",
                        DefaultValue = c3_modeEnum.normal,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.IntOptionDef("all_mode", ConstFlags1, typeof(all_modeEnum))
                    {
                        Description = "Set blend mode for all components",
                        DefaultValue = (all_modeEnum)(-1),
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("c0_expr", ConstFlags1)
                    {
                        Description = "Set color component #0 expression",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("c1_expr", ConstFlags1)
                    {
                        Description = "Set color component #1 expression",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("c2_expr", ConstFlags1)
                    {
                        Description = "Set color component #2 expression",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("c3_expr", ConstFlags1)
                    {
                        Description = "Set color component #3 expression",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("all_expr", ConstFlags1)
                    {
                        Description = "Set expression for all color components",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.DoubleOptionDef("c0_opacity", ConstFlags1, 0, 1)
                    {
                        Description = "Set color component #0 opacity",
                        DefaultValue = 1.0,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.DoubleOptionDef("c1_opacity", ConstFlags1, 0, 1)
                    {
                        Description = "Set color component #1 opacity",
                        DefaultValue = 1.0,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.DoubleOptionDef("c2_opacity", ConstFlags1, 0, 1)
                    {
                        Description = "Set color component #2 opacity",
                        DefaultValue = 1.0,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.DoubleOptionDef("c3_opacity", ConstFlags1, 0, 1)
                    {
                        Description = "Set color component #3 opacity",
                        DefaultValue = 1.0,
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.DoubleOptionDef("all_opacity", ConstFlags1, 0, 1)
                    {
                        Description = "Set opacity for all color components",
                        DefaultValue = 1.0,
                    }});

        /// <summary>
        /// tblend OptionDefinitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            // Every tblend instance is built with this one shared collection.
            get { return ConstOptions; }
        }

        /// <summary>
        /// Available options for parameter c0_mode
        /// </summary>
        public enum c0_modeEnum
        {
            /// <summary>
            /// The addition value
            /// </summary>
            [Description("The addition value")]
            addition = 1,

            /// <summary>
            /// The addition128 value
            /// </summary>
            [Description("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// The grainmerge value
            /// </summary>
            [Description("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// The and value
            /// </summary>
            [Description("The and value")]
            and = 2,

            /// <summary>
            /// The average value
            /// </summary>
            [Description("The average value")]
            average = 3,

            /// <summary>
            /// The burn value
            /// </summary>
            [Description("The burn value")]
            burn = 4,

            /// <summary>
            /// The darken value
            /// </summary>
            [Description("The darken value")]
            darken = 5,

            /// <summary>
            /// The difference value
            /// </summary>
            [Description("The difference value")]
            difference = 6,

            /// <summary>
            /// The difference128 value
            /// </summary>
            [Description("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// The grainextract value
            /// </summary>
            [Description("The grainextract value")]
            grainextract = 7,

            /// <summary>
            /// The divide value
            /// </summary>
            [Description("The divide value")]
            divide = 8,

            /// <summary>
            /// The dodge value
            /// </summary>
            [Description("The dodge value")]
            dodge = 9,

            /// <summary>
            /// The exclusion value
            /// </summary>
            [Description("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// The extremity value
            /// </summary>
            [Description("The extremity value")]
            extremity = 32,

            /// <summary>
            /// The freeze value
            /// </summary>
            [Description("The freeze value")]
            freeze = 31,

            /// <summary>
            /// The glow value
            /// </summary>
            [Description("The glow value")]
            glow = 27,

            /// <summary>
            /// The hardlight value
            /// </summary>
            [Description("The hardlight value")]
            hardlight = 11,

            /// <summary>
            /// The hardmix value
            /// </summary>
            [Description("The hardmix value")]
            hardmix = 25,

            /// <summary>
            /// The heat value
            /// </summary>
            [Description("The heat value")]
            heat = 30,

            /// <summary>
            /// The lighten value
            /// </summary>
            [Description("The lighten value")]
            lighten = 12,

            /// <summary>
            /// The linearlight value
            /// </summary>
            [Description("The linearlight value")]
            linearlight = 26,

            /// <summary>
            /// The multiply value
            /// </summary>
            [Description("The multiply value")]
            multiply = 13,

            /// <summary>
            /// The multiply128 value
            /// </summary>
            [Description("The multiply128 value")]
            multiply128 = 29,

            /// <summary>
            /// The negation value
            /// </summary>
            [Description("The negation value")]
            negation = 14,

            /// <summary>
            /// The normal value
            /// </summary>
            [Description("The normal value")]
            normal = 0,

            /// <summary>
            /// The or value
            /// </summary>
            [Description("The or value")]
            or = 15,

            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 16,

            /// <summary>
            /// The phoenix value
            /// </summary>
            [Description("The phoenix value")]
            phoenix = 17,

            /// <summary>
            /// The pinlight value
            /// </summary>
            [Description("The pinlight value")]
            pinlight = 18,

            /// <summary>
            /// The reflect value
            /// </summary>
            [Description("The reflect value")]
            reflect = 19,

            /// <summary>
            /// The screen value
            /// </summary>
            [Description("The screen value")]
            screen = 20,

            /// <summary>
            /// The softlight value
            /// </summary>
            [Description("The softlight value")]
            softlight = 21,

            /// <summary>
            /// The subtract value
            /// </summary>
            [Description("The subtract value")]
            subtract = 22,

            /// <summary>
            /// The vividlight value
            /// </summary>
            [Description("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// The xor value
            /// </summary>
            [Description("The xor value")]
            xor = 24,

            /// <summary>
            /// The softdifference value
            /// </summary>
            [Description("The softdifference value")]
            softdifference = 33,

            /// <summary>
            /// The geometric value
            /// </summary>
            [Description("The geometric value")]
            geometric = 34,

            /// <summary>
            /// The harmonic value
            /// </summary>
            [Description("The harmonic value")]
            harmonic = 35,

            /// <summary>
            /// The bleach value
            /// </summary>
            [Description("The bleach value")]
            bleach = 36,

            /// <summary>
            /// The stain value
            /// </summary>
            [Description("The stain value")]
            stain = 37,

            /// <summary>
            /// The interpolate value
            /// </summary>
            [Description("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// The hardoverlay value
            /// </summary>
            [Description("The hardoverlay value")]
            hardoverlay = 39,
        }

        /// <summary>
        /// Set component #0 blend mode
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Description("Set component #0 blend mode")]
        public c0_modeEnum? c0_mode
        {
            // The cast from int? to c0_modeEnum? does not validate the value. Null stays null, and
            // any stored integer comes back as an enum value, named or not. Because addition128
            // and grainmerge share 28, and difference128 and grainextract share 7, ToString on
            // those values may give either name. Compare modes by value, not by name.
            get { return (c0_modeEnum?)((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c0_mode")]; }
            // Setting either name of a shared value stores the same integer, so once stored,
            // addition128 and grainmerge cannot be told apart, and neither can difference128 and
            // grainextract.
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c0_mode")] = (int?)value; }
        }

        /// <summary>
        /// Available options for parameter c1_mode
        /// </summary>
        public enum c1_modeEnum
        {
            /// <summary>
            /// The addition value
            /// </summary>
            [Description("The addition value")]
            addition = 1,

            /// <summary>
            /// The addition128 value
            /// </summary>
            [Description("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// The grainmerge value
            /// </summary>
            [Description("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// The and value
            /// </summary>
            [Description("The and value")]
            and = 2,

            /// <summary>
            /// The average value
            /// </summary>
            [Description("The average value")]
            average = 3,

            /// <summary>
            /// The burn value
            /// </summary>
            [Description("The burn value")]
            burn = 4,

            /// <summary>
            /// The darken value
            /// </summary>
            [Description("The darken value")]
            darken = 5,

            /// <summary>
            /// The difference value
            /// </summary>
            [Description("The difference value")]
            difference = 6,

            /// <summary>
            /// The difference128 value
            /// </summary>
            [Description("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// The grainextract value
            /// </summary>
            [Description("The grainextract value")]
            grainextract = 7,

            /// <summary>
            /// The divide value
            /// </summary>
            [Description("The divide value")]
            divide = 8,

            /// <summary>
            /// The dodge value
            /// </summary>
            [Description("The dodge value")]
            dodge = 9,

            /// <summary>
            /// The exclusion value
            /// </summary>
            [Description("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// The extremity value
            /// </summary>
            [Description("The extremity value")]
            extremity = 32,

            /// <summary>
            /// The freeze value
            /// </summary>
            [Description("The freeze value")]
            freeze = 31,

            /// <summary>
            /// The glow value
            /// </summary>
            [Description("The glow value")]
            glow = 27,

            /// <summary>
            /// The hardlight value
            /// </summary>
            [Description("The hardlight value")]
            hardlight = 11,

            /// <summary>
            /// The hardmix value
            /// </summary>
            [Description("The hardmix value")]
            hardmix = 25,

            /// <summary>
            /// The heat value
            /// </summary>
            [Description("The heat value")]
            heat = 30,

            /// <summary>
            /// The lighten value
            /// </summary>
            [Description("The lighten value")]
            lighten = 12,

            /// <summary>
            /// The linearlight value
            /// </summary>
            [Description("The linearlight value")]
            linearlight = 26,

            /// <summary>
            /// The multiply value
            /// </summary>
            [Description("The multiply value")]
            multiply = 13,

            /// <summary>
            /// The multiply128 value
            /// </summary>
            [Description("The multiply128 value")]
            multiply128 = 29,

            /// <summary>
            /// The negation value
            /// </summary>
            [Description("The negation value")]
            negation = 14,

            /// <summary>
            /// The normal value
            /// </summary>
            [Description("The normal value")]
            normal = 0,

            /// <summary>
            /// The or value
            /// </summary>
            [Description("The or value")]
            or = 15,

            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 16,

            /// <summary>
            /// The phoenix value
            /// </summary>
            [Description("The phoenix value")]
            phoenix = 17,

            /// <summary>
            /// The pinlight value
            /// </summary>
            [Description("The pinlight value")]
            pinlight = 18,

            /// <summary>
            /// The reflect value
            /// </summary>
            [Description("The reflect value")]
            reflect = 19,

            /// <summary>
            /// The screen value
            /// </summary>
            [Description("The screen value")]
            screen = 20,

            /// <summary>
            /// The softlight value
            /// </summary>
            [Description("The softlight value")]
            softlight = 21,

            /// <summary>
            /// The subtract value
            /// </summary>
            [Description("The subtract value")]
            subtract = 22,

            /// <summary>
            /// The vividlight value
            /// </summary>
            [Description("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// The xor value
            /// </summary>
            [Description("The xor value")]
            xor = 24,

            /// <summary>
            /// The softdifference value
            /// </summary>
            [Description("The softdifference value")]
            softdifference = 33,

            /// <summary>
            /// The geometric value
            /// </summary>
            [Description("The geometric value")]
            geometric = 34,

            /// <summary>
            /// The harmonic value
            /// </summary>
            [Description("The harmonic value")]
            harmonic = 35,

            /// <summary>
            /// The bleach value
            /// </summary>
            [Description("The bleach value")]
            bleach = 36,

            /// <summary>
            /// The stain value
            /// </summary>
            [Description("The stain value")]
            stain = 37,

            /// <summary>
            /// The interpolate value
            /// </summary>
            [Description("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// The hardoverlay value
            /// </summary>
            [Description("The hardoverlay value")]
            hardoverlay = 39,
        }

        /// <summary>
        /// Set component #1 blend mode
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Description("Set component #1 blend mode")]
        public c1_modeEnum? c1_mode
        {
            // c0_modeEnum, c1_modeEnum, c2_modeEnum, c3_modeEnum and all_modeEnum carry identical
            // names and numbers but are distinct types. Copying a mode from one property to
            // another needs an explicit cast, which keeps the number. A mode added to one enum
            // must be added to all five with the same number, or the components disagree. The cast
            // here validates nothing, as with c0_mode.
            get { return (c1_modeEnum?)((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c1_mode")]; }
            // Same as the c0_mode setter: names sharing a number store the same integer.
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c1_mode")] = (int?)value; }
        }

        /// <summary>
        /// Available options for parameter c2_mode
        /// </summary>
        public enum c2_modeEnum
        {
            /// <summary>
            /// The addition value
            /// </summary>
            [Description("The addition value")]
            addition = 1,

            /// <summary>
            /// The addition128 value
            /// </summary>
            [Description("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// The grainmerge value
            /// </summary>
            [Description("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// The and value
            /// </summary>
            [Description("The and value")]
            and = 2,

            /// <summary>
            /// The average value
            /// </summary>
            [Description("The average value")]
            average = 3,

            /// <summary>
            /// The burn value
            /// </summary>
            [Description("The burn value")]
            burn = 4,

            /// <summary>
            /// The darken value
            /// </summary>
            [Description("The darken value")]
            darken = 5,

            /// <summary>
            /// The difference value
            /// </summary>
            [Description("The difference value")]
            difference = 6,

            /// <summary>
            /// The difference128 value
            /// </summary>
            [Description("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// The grainextract value
            /// </summary>
            [Description("The grainextract value")]
            grainextract = 7,

            /// <summary>
            /// The divide value
            /// </summary>
            [Description("The divide value")]
            divide = 8,

            /// <summary>
            /// The dodge value
            /// </summary>
            [Description("The dodge value")]
            dodge = 9,

            /// <summary>
            /// The exclusion value
            /// </summary>
            [Description("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// The extremity value
            /// </summary>
            [Description("The extremity value")]
            extremity = 32,

            /// <summary>
            /// The freeze value
            /// </summary>
            [Description("The freeze value")]
            freeze = 31,

            /// <summary>
            /// The glow value
            /// </summary>
            [Description("The glow value")]
            glow = 27,

            /// <summary>
            /// The hardlight value
            /// </summary>
            [Description("The hardlight value")]
            hardlight = 11,

            /// <summary>
            /// The hardmix value
            /// </summary>
            [Description("The hardmix value")]
            hardmix = 25,

            /// <summary>
            /// The heat value
            /// </summary>
            [Description("The heat value")]
            heat = 30,

            /// <summary>
            /// The lighten value
            /// </summary>
            [Description("The lighten value")]
            lighten = 12,

            /// <summary>
            /// The linearlight value
            /// </summary>
            [Description("The linearlight value")]
            linearlight = 26,

            /// <summary>
            /// The multiply value
            /// </summary>
            [Description("The multiply value")]
            multiply = 13,

            /// <summary>
            /// The multiply128 value
            /// </summary>
            [Description("The multiply128 value")]
            multiply128 = 29,

            /// <summary>
            /// The negation value
            /// </summary>
            [Description("The negation value")]
            negation = 14,

            /// <summary>
            /// The normal value
            /// </summary>
            [Description("The normal value")]
            normal = 0,

            /// <summary>
            /// The or value
            /// </summary>
            [Description("The or value")]
            or = 15,

            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 16,

            /// <summary>
            /// The phoenix value
            /// </summary>
            [Description("The phoenix value")]
            phoenix = 17,

            /// <summary>
            /// The pinlight value
            /// </summary>
            [Description("The pinlight value")]
            pinlight = 18,

            /// <summary>
            /// The reflect value
            /// </summary>
            [Description("The reflect value")]
            reflect = 19,

            /// <summary>
            /// The screen value
            /// </summary>
            [Description("The screen value")]
            screen = 20,

            /// <summary>
            /// The softlight value
            /// </summary>
            [Description("The softlight value")]
            softlight = 21,

            /// <summary>
            /// The subtract value
            /// </summary>
            [Description("The subtract value")]
            subtract = 22,

            /// <summary>
            /// The vividlight value
            /// </summary>
            [Description("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// The xor value
            /// </summary>
            [Description("The xor value")]
            xor = 24,

            /// <summary>
            /// The softdifference value
            /// </summary>
            [Description("The softdifference value")]
            softdifference = 33,

            /// <summary>
            /// The geometric value
            /// </summary>
            [Description("The geometric value")]
            geometric = 34,

            /// <summary>
            /// The harmonic value
            /// </summary>
            [Description("The harmonic value")]
            harmonic = 35,

            /// <summary>
            /// The bleach value
            /// </summary>
            [Description("The bleach value")]
            bleach = 36,

            /// <summary>
            /// The stain value
            /// </summary>
            [Description("The stain value")]
            stain = 37,

            /// <summary>
            /// The interpolate value
            /// </summary>
            [Description("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// The hardoverlay value
            /// </summary>
            [Description("The hardoverlay value")]
            hardoverlay = 39,
        }

        /// <summary>
        /// Set component #2 blend mode
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Description("Set component #2 blend mode")]
        public c2_modeEnum? c2_mode
        {
            // The key "c2_mode" must match its definition name. The cast does not validate, and
            // the shared numbers 7 and 28 make ToString ambiguous.
            get { return (c2_modeEnum?)((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c2_mode")]; }
            // Same as the c0_mode setter: names sharing a number store the same integer.
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c2_mode")] = (int?)value; }
        }

        /// <summary>
        /// Available options for parameter c3_mode
        /// </summary>
        public enum c3_modeEnum
        {
            /// <summary>
            /// The addition value
            /// </summary>
            [Description("The addition value")]
            addition = 1,

            /// <summary>
            /// The addition128 value
            /// </summary>
            [Description("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// The grainmerge value
            /// </summary>
            [Description("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// The and value
            /// </summary>
            [Description("The and value")]
            and = 2,

            /// <summary>
            /// The average value
            /// </summary>
            [Description("The average value")]
            average = 3,

            /// <summary>
            /// The burn value
            /// </summary>
            [Description("The burn value")]
            burn = 4,

            /// <summary>
            /// The darken value
            /// </summary>
            [Description("The darken value")]
            darken = 5,

            /// <summary>
            /// The difference value
            /// </summary>
            [Description("The difference value")]
            difference = 6,

            /// <summary>
            /// The difference128 value
            /// </summary>
            [Description("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// The grainextract value
            /// </summary>
            [Description("The grainextract value")]
            grainextract = 7,

            /// <summary>
            /// The divide value
            /// </summary>
            [Description("The divide value")]
            divide = 8,

            /// <summary>
            /// The dodge value
            /// </summary>
            [Description("The dodge value")]
            dodge = 9,

            /// <summary>
            /// The exclusion value
            /// </summary>
            [Description("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// The extremity value
            /// </summary>
            [Description("The extremity value")]
            extremity = 32,

            /// <summary>
            /// The freeze value
            /// </summary>
            [Description("The freeze value")]
            freeze = 31,

            /// <summary>
            /// The glow value
            /// </summary>
            [Description("The glow value")]
            glow = 27,

            /// <summary>
            /// The hardlight value
            /// </summary>
            [Description("The hardlight value")]
            hardlight = 11,

            /// <summary>
            /// The hardmix value
            /// </summary>
            [Description("The hardmix value")]
            hardmix = 25,

            /// <summary>
            /// The heat value
            /// </summary>
            [Description("The heat value")]
            heat = 30,

            /// <summary>
            /// The lighten value
            /// </summary>
            [Description("The lighten value")]
            lighten = 12,

            /// <summary>
            /// The linearlight value
            /// </summary>
            [Description("The linearlight value")]
            linearlight = 26,

            /// <summary>
            /// The multiply value
            /// </summary>
            [Description("The multiply value")]
            multiply = 13,

            /// <summary>
            /// The multiply128 value
            /// </summary>
            [Description("The multiply128 value")]
            multiply128 = 29,

            /// <summary>
            /// The negation value
            /// </summary>
            [Description("The negation value")]
            negation = 14,

            /// <summary>
            /// The normal value
            /// </summary>
            [Description("The normal value")]
            normal = 0,

            /// <summary>
            /// The or value
            /// </summary>
            [Description("The or value")]
            or = 15,

            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 16,

            /// <summary>
            /// The phoenix value
            /// </summary>
            [Description("The phoenix value")]
            phoenix = 17,

            /// <summary>
            /// The pinlight value
            /// </summary>
            [Description("The pinlight value")]
            pinlight = 18,

            /// <summary>
            /// The reflect value
            /// </summary>
            [Description("The reflect value")]
            reflect = 19,

            /// <summary>
            /// The screen value
            /// </summary>
            [Description("The screen value")]
            screen = 20,

            /// <summary>
            /// The softlight value
            /// </summary>
            [Description("The softlight value")]
            softlight = 21,

            /// <summary>
            /// The subtract value
            /// </summary>
            [Description("The subtract value")]
            subtract = 22,

            /// <summary>
            /// The vividlight value
            /// </summary>
            [Description("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// The xor value
            /// </summary>
            [Description("The xor value")]
            xor = 24,

            /// <summary>
            /// The softdifference value
            /// </summary>
            [Description("The softdifference value")]
            softdifference = 33,

            /// <summary>
            /// The geometric value
            /// </summary>
            [Description("The geometric value")]
            geometric = 34,

            /// <summary>
            /// The harmonic value
            /// </summary>
            [Description("The harmonic value")]
            harmonic = 35,

            /// <summary>
            /// The bleach value
            /// </summary>
            [Description("The bleach value")]
            bleach = 36,

            /// <summary>
            /// The stain value
            /// </summary>
            [Description("The stain value")]
            stain = 37,

            /// <summary>
            /// The interpolate value
            /// </summary>
            [Description("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// The hardoverlay value
            /// </summary>
            [Description("The hardoverlay value")]
            hardoverlay = 39,
        }

        /// <summary>
        /// Set component #3 blend mode
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Description("Set component #3 blend mode")]
        public c3_modeEnum? c3_mode
        {
            // The key "c3_mode" must match its definition name. The cast does not validate, and
            // the shared numbers 7 and 28 make ToString ambiguous.
            get { return (c3_modeEnum?)((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c3_mode")]; }
            // Same as the c0_mode setter: names sharing a number store the same integer.
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("c3_mode")] = (int?)value; }
        }

        /// <summary>
        /// Available options for parameter all_mode
        /// </summary>
        public enum all_modeEnum
        {
            /// <summary>
            /// The addition value
            /// </summary>
            [Description("The addition value")]
            addition = 1,

            /// <summary>
            /// The addition128 value
            /// </summary>
            [Description("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// The grainmerge value
            /// </summary>
            [Description("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// The and value
            /// </summary>
            [Description("The and value")]
            and = 2,

            /// <summary>
            /// The average value
            /// </summary>
            [Description("The average value")]
            average = 3,

            /// <summary>
            /// The burn value
            /// </summary>
            [Description("The burn value")]
            burn = 4,

            /// <summary>
            /// The darken value
            /// </summary>
            [Description("The darken value")]
            darken = 5,

            /// <summary>
            /// The difference value
            /// </summary>
            [Description("The difference value")]
            difference = 6,

            /// <summary>
            /// The difference128 value
            /// </summary>
            [Description("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// The grainextract value
            /// </summary>
            [Description("The grainextract value")]
            grainextract = 7,

            /// <summary>
            /// The divide value
            /// </summary>
            [Description("The divide value")]
            divide = 8,

            /// <summary>
            /// The dodge value
            /// </summary>
            [Description("The dodge value")]
            dodge = 9,

            /// <summary>
            /// The exclusion value
            /// </summary>
            [Description("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// The extremity value
            /// </summary>
            [Description("The extremity value")]
            extremity = 32,

            /// <summary>
            /// The freeze value
            /// </summary>
            [Description("The freeze value")]
            freeze = 31,

            /// <summary>
            /// The glow value
            /// </summary>
            [Description("The glow value")]
            glow = 27,

            /// <summary>
            /// The hardlight value
            /// </summary>
            [Description("The hardlight value")]
            hardlight = 11,

            /// <summary>
            /// The hardmix value
            /// </summary>
            [Description("The hardmix value")]
            hardmix = 25,

            /// <summary>
            /// The heat value
            /// </summary>
            [Description("The heat value")]
            heat = 30,

            /// <summary>
            /// The lighten value
            /// </summary>
            [Description("The lighten value")]
            lighten = 12,

            /// <summary>
            /// The linearlight value
            /// </summary>
            [Description("The linearlight value")]
            linearlight = 26,

            /// <summary>
            /// The multiply value
            /// </summary>
            [Description("The multiply value")]
            multiply = 13,

            /// <summary>
            /// The multiply128 value
            /// </summary>
            [Description("The multiply128 value")]
            multiply128 = 29,

            /// <summary>
            /// The negation value
            /// </summary>
            [Description("The negation value")]
            negation = 14,

            /// <summary>
            /// The normal value
            /// </summary>
            [Description("The normal value")]
            normal = 0,

            /// <summary>
            /// The or value
            /// </summary>
            [Description("The or value")]
            or = 15,

            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 16,

            /// <summary>
            /// The phoenix value
            /// </summary>
            [Description("The phoenix value")]
            phoenix = 17,

            /// <summary>
            /// The pinlight value
            /// </summary>
            [Description("The pinlight value")]
            pinlight = 18,

            /// <summary>
            /// The reflect value
            /// </summary>
            [Description("The reflect value")]
            reflect = 19,

            /// <summary>
            /// The screen value
            /// </summary>
            [Description("The screen value")]
            screen = 20,

            /// <summary>
            /// The softlight value
            /// </summary>
            [Description("The softlight value")]
            softlight = 21,

            /// <summary>
            /// The subtract value
            /// </summary>
            [Description("The subtract value")]
            subtract = 22,

            /// <summary>
            /// The vividlight value
            /// </summary>
            [Description("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// The xor value
            /// </summary>
            [Description("The xor value")]
            xor = 24,

            /// <summary>
            /// The softdifference value
            /// </summary>
            [Description("The softdifference value")]
            softdifference = 33,

            /// <summary>
            /// The geometric value
            /// </summary>
            [Description("The geometric value")]
            geometric = 34,

            /// <summary>
            /// The harmonic value
            /// </summary>
            [Description("The harmonic value")]
            harmonic = 35,

            /// <summary>
            /// The bleach value
            /// </summary>
            [Description("The bleach value")]
            bleach = 36,

            /// <summary>
            /// The stain value
            /// </summary>
            [Description("The stain value")]
            stain = 37,

            /// <summary>
            /// The interpolate value
            /// </summary>
            [Description("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// The hardoverlay value
            /// </summary>
            [Description("The hardoverlay value")]
            hardoverlay = 39,
        }

        /// <summary>
        /// Set blend mode for all components
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.ComponentModel.Description("Set blend mode for all components")]
        public all_modeEnum? all_mode
        {
            // The default is -1, which is not the number of any member of all_modeEnum. This
            // getter can therefore return a value with no name: Enum.IsDefined is false for it and
            // ToString gives "-1". Any switch over all_mode needs a branch for it. The
            // DefaultValueAttribute(-1) above and the DefaultValue in ConstOptions must be changed
            // together.
            get { return (all_modeEnum?)((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("all_mode")]; }
            // The int? cast keeps null as null. Clearing this property and setting it to
            // (all_modeEnum)(-1) therefore hand different values to the Int indexer, even though
            // -1 is the declared default.
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Int[("all_mode")] = (int?)value; }
        }

        /// <summary>
        /// Set color component #0 expression
        /// </summary>
        [System.ComponentModel.Description("Set color component #0 expression")]
        public string c0_expr
        {
            // The five expression options set no DefaultValue in ConstOptions and carry no
            // DefaultValueAttribute, unlike the mode and opacity options. Whatever string is
            // assigned passes through unparsed at this level.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c0_expr")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c0_expr")] = value; }
        }

        /// <summary>
        /// Set color component #1 expression
        /// </summary>
        [System.ComponentModel.Description("Set color component #1 expression")]
        public string c1_expr
        {
            // Key "c1_expr" must match its definition name. As with c0_expr, there is no default
            // and no check.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c1_expr")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c1_expr")] = value; }
        }

        /// <summary>
        /// Set color component #2 expression
        /// </summary>
        [System.ComponentModel.Description("Set color component #2 expression")]
        public string c2_expr
        {
            // Key "c2_expr" must match its definition name. As with c0_expr, there is no default
            // and no check.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c2_expr")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c2_expr")] = value; }
        }

        /// <summary>
        /// Set color component #3 expression
        /// </summary>
        [System.ComponentModel.Description("Set color component #3 expression")]
        public string c3_expr
        {
            // Key "c3_expr" must match its definition name. As with c0_expr, there is no default
            // and no check.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c3_expr")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("c3_expr")] = value; }
        }

        /// <summary>
        /// Set expression for all color components
        /// </summary>
        [System.ComponentModel.Description("Set expression for all color components")]
        public string all_expr
        {
            // Key "all_expr" must match its definition name. As with c0_expr, there is no default
            // and no check.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("all_expr")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("all_expr")] = value; }
        }

        /// <summary>
        /// Set color component #0 opacity
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.Description("Set color component #0 opacity")]
        public double? c0_opacity
        {
            // The property type already matches the Double indexer, so no cast is needed. The
            // definition's DefaultValue is the double 1.0, while the attribute above holds the int
            // 1; change both together. The definition is also given 0 and 1, and the 1.0 default
            // sits at the upper one. Nothing in this setter checks a value against either.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c0_opacity")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c0_opacity")] = value; }
        }

        /// <summary>
        /// Set color component #1 opacity
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.Description("Set color component #1 opacity")]
        public double? c1_opacity
        {
            // As with c0_opacity, the definition's default 1.0 and the attribute's 1 must stay in
            // step.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c1_opacity")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c1_opacity")] = value; }
        }

        /// <summary>
        /// Set color component #2 opacity
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.Description("Set color component #2 opacity")]
        public double? c2_opacity
        {
            // As with c0_opacity, the definition's default 1.0 and the attribute's 1 must stay in
            // step.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c2_opacity")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c2_opacity")] = value; }
        }

        /// <summary>
        /// Set color component #3 opacity
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.Description("Set color component #3 opacity")]
        public double? c3_opacity
        {
            // As with c0_opacity, the definition's default 1.0 and the attribute's 1 must stay in
            // step.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c3_opacity")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("c3_opacity")] = value; }
        }

        /// <summary>
        /// Set opacity for all color components
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.Description("Set opacity for all color components")]
        public double? all_opacity
        {
            // As with c0_opacity, the definition's default 1.0 and the attribute's 1 must stay in
            // step. The setter does no check against 0 or 1.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("all_opacity")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).Double[("all_opacity")] = value; }
        }
    }
}
