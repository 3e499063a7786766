/*
 * Holds the settings of a two-input video filter as typed properties over a key-value store
 * inherited from VideoFilterBase. The constructor hands the base a fixed key, description, two
 * named video inputs, one output, three capability flags and the static OptionDefinitions, so
 * every instance shares those objects and differs only in the values kept in its own Options. Each
 * property reads or writes Options.Int, Options.String or Options.Double under its own name, and
 * the mode properties cast between int and one of five nested enums that mirror the choice lists.
 * No call order is needed beyond construction.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Typed settings for the blend filter. Every property is a thin accessor over the inherited
    /// Options store, keyed by the property's own name through nameof, so renaming a property
    /// changes the option key it reads and writes. Mode properties convert between int and their
    /// nested enum. Expression and opacity properties pass values through unchanged.
    /// </summary>
    [Serializable]
    public sealed class blend : VideoFilterBase
    {
        #region Constructors

        /// <summary>
        /// Every instance passes the same static pins and option definitions to the base.
        /// </summary>
        public blend() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { 
        }

        #endregion

        #region Class Fields

        /// <summary>
        /// A compile-time constant built by OR-ing two AvOptionFlags members, so it can appear
        /// wherever a constant expression is required. In blackframe, a constant of the same makeup
        /// is the Flags value of its thresh option.
        /// </summary>
        const AvOptionFlags ConstFlags1 =
                AvOptionFlags.Video |
                AvOptionFlags.Filter;

        /// <summary>
        /// This name is also the AVClass on every option below; keep them equal.
        /// </summary>
        const string ConstKey = "blend";

        /// <summary>
        /// Passed to the base constructor in second place, right after ConstKey. Both are strings,
        /// so swapping the two arguments would still compile, and the key-then-description order
        /// has to be kept by hand.
        /// </summary>
        const string ConstDescription = "Blend two video frames into each other";

        /// <summary>
        /// The inputs are declared in the order top, then bottom, and neither calls Optional(),
        /// unlike blackframe's single input. The field is static readonly, so one array is shared
        /// by every blend object and passed to each base constructor. readonly fixes only the
        /// field, not the elements, so replacing an element would change the pins seen by all
        /// instances.
        /// </summary>
        static readonly InputPin[] ConstInputs =
        {

            new InputPin("top", MediaTypes.Video),
            new InputPin("bottom", MediaTypes.Video)
        };

        /// <summary>
        /// A single video output under DefaultPinName, a name this class inherits rather than
        /// defines. blackframe uses that name for both its input and its output, while here the two
        /// inputs carry their own names.
        /// </summary>
        static readonly OutputPin[] ConstOutputs =
        {

            new OutputPin(DefaultPinName, MediaTypes.Video)
        };

        /// <summary>
        /// This and the next two bool constants reach the base in the order slice threading,
        /// timeline, commands. All three are bool, so exchanging any two of them in the constructor
        /// call would compile and silently change what the base is told. Here slice threading is
        /// true, while blackframe passes false.
        /// </summary>
        const bool ConstSliceThreading = true;

        /// <summary>
        /// False here and in blackframe. Slice threading is the only one of the three capability
        /// constants on which the two filters differ.
        /// </summary>
        const bool ConstTimeline = false;

        /// <summary>
        /// False, so the base is told the filter takes no commands. Nothing in this class sends or
        /// handles commands either.
        /// </summary>
        const bool ConstCommands = false;

        #endregion Class Fields

        #region Class Properties

        /// <summary>
        /// Several things in this collection must stay in step with the code below. Each option
        /// name must equal its property name, since the accessors use nameof. The five mode options
        /// carry the same 42 choices, and each choice value must equal the member of the same name
        /// in all five nested enums. The choice values cover every integer from 0 to 39, and 28 and
        /// 7 are each used by two names, so 42 names map to 40 distinct values. The component modes
        /// default to 0, the value of normal, while all_mode defaults to -1, outside that range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        = new OptionDefCollection(typeof(blend))
        {


            new IntOption("c0_mode", 0)
            {
                // AVClass holds the same string as ConstKey on every option in this class.
                AVClass = "blend",
                DefaultValueFormatted = "0",
                Description = "Set component #0 blend mode",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Choices = new[]
                {
                    new ChoiceOption("addition", "The addition value", 1M)
                    {
                    },
                    new ChoiceOption("addition128", "The addition128 value", 28M)
                    {
                    },
                    new ChoiceOption("grainmerge", "The grainmerge value", 28M)
                    {
                    },
                    new ChoiceOption("and", "The and value", 2M)
                    {
                    },
                    new ChoiceOption("average", "The average value", 3M)
                    {
                    },
                    new ChoiceOption("burn", "The burn value", 4M)
                    {
                    },
                    new ChoiceOption("darken", "The darken value", 5M)
                    {
                    },
                    new ChoiceOption("difference", "The difference value", 6M)
                    {
                    },
                    new ChoiceOption("difference128", "The difference128 value", 7M)
                    {
                    },
                    new ChoiceOption("grainextract", "The grainextract value", 7M)
                    {
                    },
                    new ChoiceOption("divide", "The divide value", 8M)
                    {
                    },
                    new ChoiceOption("dodge", "The dodge value", 9M)
                    {
                    },
                    new ChoiceOption("exclusion", "The exclusion value", 10M)
                    {
                    },
                    new ChoiceOption("extremity", "The extremity value", 32M)
                    {
                    },
                    new ChoiceOption("freeze", "The freeze value", 31M)
                    {
                    },
                    new ChoiceOption("glow", "The glow value", 27M)
                    {
                    },
                    new ChoiceOption("hardlight", "The hardlight value", 11M)
                    {
                    },
                    new ChoiceOption("hardmix", "The hardmix value", 25M)
                    {
                    },
                    new ChoiceOption("heat", "The heat value", 30M)
                    {
                    },
                    new ChoiceOption("lighten", "The lighten value", 12M)
                    {
                    },
                    new ChoiceOption("linearlight", "The linearlight value", 26M)
                    {
                    },
                    new ChoiceOption("multiply", "The multiply value", 13M)
                    {
                    },
                    new ChoiceOption("multiply128", "The multiply128 value", 29M)
                    {
                    },
                    new ChoiceOption("negation", "The negation value", 14M)
                    {
                    },
                    new ChoiceOption("normal", "The normal value", 0M)
                    {
                    },
                    new ChoiceOption("or", "The or value", 15M)
                    {
                    },
                    new ChoiceOption("overlay", "The overlay value", 16M)
                    {
                    },
                    new ChoiceOption("phoenix", "The phoenix value", 17M)
                    {
                    },
                    new ChoiceOption("pinlight", "The pinlight value", 18M)
                    {
                    },
                    new ChoiceOption("reflect", "The reflect value", 19M)
                    {
                    },
                    new ChoiceOption("screen", "The screen value", 20M)
                    {
                    },
                    new ChoiceOption("softlight", "The softlight value", 21M)
                    {
                    },
                    new ChoiceOption("subtract", "The subtract value", 22M)
                    {
                    },
                    new ChoiceOption("vividlight", "The vividlight value", 23M)
                    {
                    },
                    new ChoiceOption("xor", "The xor value", 24M)
                    {
                    },
                    new ChoiceOption("softdifference", "The softdifference value", 33M)
                    {
                    },
                    new ChoiceOption("geometric", "The geometric value", 34M)
                    {
                    },
                    new ChoiceOption("harmonic", "The harmonic value", 35M)
                    {
                    },
                    new ChoiceOption("bleach", "The bleach value", 36M)
                    {
                    },
                    new ChoiceOption("stain", "The stain value", 37M)
                    {
                    },
                    new ChoiceOption("interpolate", "The interpolate value", 38M)
                    {
                    },
                    new ChoiceOption("hardoverlay", "The hardoverlay value", 39M)
                    {
                    }
                }
            },


            new IntOption("c1_mode", 0)
            {
                AVClass = "blend",
                DefaultValueFormatted = "0",
                Description = "Set component #1 blend mode",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Choices = new[]
                {
                    new ChoiceOption("addition", "The addition value", 1M)
                    {
                    },
                    new ChoiceOption("addition128", "The addition128 value", 28M)
                    {
                    },
                    new ChoiceOption("grainmerge", "The grainmerge value", 28M)
                    {
                    },
                    new ChoiceOption("and", "The and value", 2M)
                    {
                    },
                    new ChoiceOption("average", "The average value", 3M)
                    {
                    },
                    new ChoiceOption("burn", "The burn value", 4M)
                    {
                    },
                    new ChoiceOption("darken", "The darken value", 5M)
                    {
                    },
                    new ChoiceOption("difference", "The difference value", 6M)
                    {
                    },
                    new ChoiceOption("difference128", "The difference128 value", 7M)
                    {
                    },
                    new ChoiceOption("grainextract", "The grainextract value", 7M)
                    {
                    },
                    new ChoiceOption("divide", "The divide value", 8M)
                    {
                    },
                    new ChoiceOption("dodge", "The dodge value", 9M)
                    {
                    },
                    new ChoiceOption("exclusion", "The exclusion value", 10M)
                    {
                    },
                    new ChoiceOption("extremity", "The extremity value", 32M)
                    {
                    },
                    new ChoiceOption("freeze", "The freeze value", 31M)
                    {
                    },
                    new ChoiceOption("glow", "The glow value", 27M)
                    {
                    },
                    new ChoiceOption("hardlight", "The hardlight value", 11M)
                    {
                    },
                    new ChoiceOption("hardmix", "The hardmix value", 25M)
                    {
                    },
                    new ChoiceOption("heat", "The heat value", 30M)
                    {
                    },
                    new ChoiceOption("lighten", "The lighten value", 12M)
                    {
                    },
                    new ChoiceOption("linearlight", "The linearlight value", 26M)
                    {
                    },
                    new ChoiceOption("multiply", "The multiply value", 13M)
                    {
                    },
                    new ChoiceOption("multiply128", "The multiply128 value", 29M)
                    {
                    },
                    new ChoiceOption("negation", "The negation value", 14M)
                    {
                    },
                    new ChoiceOption("normal", "The normal value", 0M)
                    {
                    },
                    new ChoiceOption("or", "The or value", 15M)
                    {
                    },
                    new ChoiceOption("overlay", "The overlay value", 16M)
                    {
                    },
                    new ChoiceOption("phoenix", "The phoenix value", 17M)
                    {
                    },
                    new ChoiceOption("pinlight", "The pinlight value", 18M)
                    {
                    },
                    new ChoiceOption("reflect", "The reflect value", 19M)
                    {
                    },
                    new ChoiceOption("screen", "The screen value", 20M)
                    {
                    },
                    new ChoiceOption("softlight", "The softlight value", 21M)
                    {
                    },
                    new ChoiceOption("subtract", "The subtract value", 22M)
                    {
                    },
                    new ChoiceOption("vividlight", "The vividlight value", 23M)
                    {
                    },
                    new ChoiceOption("xor", "The xor value", 24M)
                    {
                    },
                    new ChoiceOption("softdifference", "The softdifference value", 33M)
                    {
                    },
                    new ChoiceOption("geometric", "The geometric value", 34M)
                    {
                    },
                    new ChoiceOption("harmonic", "The harmonic value", 35M)
                    {
                    },
                    new ChoiceOption("bleach", "The bleach value", 36M)
                    {
                    },
                    new ChoiceOption("stain", "The stain value", 37M)
                    {
                    },
                    new ChoiceOption("interpolate", "The interpolate value", 38M)
                    {
                    },
                    new ChoiceOption("hardoverlay", "The hardoverlay value", 39M)
                    {
                    }
                }
            },


            new IntOption("c2_mode", 0)
            {
                AVClass = "blend",
                DefaultValueFormatted = "0",
                Description = "Set component #2 blend mode",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Choices = new[]
                {
                    new ChoiceOption("addition", "The addition value", 1M)
                    {
                    },
                    new ChoiceOption("addition128", "The addition128 value", 28M)
                    {
                    },
                    new ChoiceOption("grainmerge", "The grainmerge value", 28M)
                    {
                    },
                    new ChoiceOption("and", "The and value", 2M)
                    {
                    },
                    new ChoiceOption("average", "The average value", 3M)
                    {
                    },
                    new ChoiceOption("burn", "The burn value", 4M)
                    {
                    },
                    new ChoiceOption("darken", "The darken value", 5M)
                    {
                    },
                    new ChoiceOption("difference", "The difference value", 6M)
                    {
                    },
                    new ChoiceOption("difference128", "The difference128 value", 7M)
                    {
                    },
                    new ChoiceOption("grainextract", "The grainextract value", 7M)
                    {
                    },
                    new ChoiceOption("divide", "The divide value", 8M)
                    {
                    },
                    new ChoiceOption("dodge", "The dodge value", 9M)
                    {
                    },
                    new ChoiceOption("exclusion", "The exclusion value", 10M)
                    {
                    },
                    new ChoiceOption("extremity", "The extremity value", 32M)
                    {
                    },
                    new ChoiceOption("freeze", "The freeze value", 31M)
                    {
                    },
                    new ChoiceOption("glow", "The glow value", 27M)
                    {
                    },
                    new ChoiceOption("hardlight", "The hardlight value", 11M)
                    {
                    },
                    new ChoiceOption("hardmix", "The hardmix value", 25M)
                    {
                    },
                    new ChoiceOption("heat", "The heat value", 30M)
                    {
                    },
                    new ChoiceOption("lighten", "The lighten value", 12M)
                    {
                    },
                    new ChoiceOption("linearlight", "The linearlight value", 26M)
                    {
                    },
                    new ChoiceOption("multiply", "The multiply value", 13M)
                    {
                    },
                    new ChoiceOption("multiply128", "The multiply128 value", 29M)
                    {
                    },
                    new ChoiceOption("negation", "The negation value", 14M)
                    {
                    },
                    new ChoiceOption("normal", "The normal value", 0M)
                    {
                    },
                    new ChoiceOption("or", "The or value", 15M)
                    {
                    },
                    new ChoiceOption("overlay", "The overlay value", 16M)
                    {
                    },
                    new ChoiceOption("phoenix", "The phoenix value", 17M)
                    {
                    },
                    new ChoiceOption("pinlight", "The pinlight value", 18M)
                    {
                    },
                    new ChoiceOption("reflect", "The reflect value", 19M)
                    {
                    },
                    new ChoiceOption("screen", "The screen value", 20M)
                    {
                    },
                    new ChoiceOption("softlight", "The softlight value", 21M)
                    {
                    },
                    new ChoiceOption("subtract", "The subtract value", 22M)
                    {
                    },
                    new ChoiceOption("vividlight", "The vividlight value", 23M)
                    {
                    },
                    new ChoiceOption("xor", "The xor value", 24M)
                    {
                    },
                    new ChoiceOption("softdifference", "The softdifference value", 33M)
                    {
                    },
                    new ChoiceOption("geometric", "The geometric value", 34M)
                    {
                    },
                    new ChoiceOption("harmonic", "The harmonic value", 35M)
                    {
                    },
                    new ChoiceOption("bleach", "The bleach value", 36M)
                    {
                    },
                    new ChoiceOption("stain", "The stain value", 37M)
                    {
                    },
                    new ChoiceOption("interpolate", "The interpolate value", 38M)
                    {
                    },
                    new ChoiceOption("hardoverlay", "The hardoverlay value", 39M)
                    {
                    }
                }
            },


            new IntOption("c3_mode", 0)
            {
                AVClass = "blend",
                DefaultValueFormatted = "0",
                Description = "Set component #3 blend mode",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Choices = new[]
                {
                    new ChoiceOption("addition", "The addition value", 1M)
                    {
                    },
                    new ChoiceOption("addition128", "The addition128 value", 28M)
                    {
                    },
                    new ChoiceOption("grainmerge", "The grainmerge value", 28M)
                    {
                    },
                    new ChoiceOption("and", "The and value", 2M)
                    {
                    },
                    new ChoiceOption("average", "The average value", 3M)
                    {
                    },
                    new ChoiceOption("burn", "The burn value", 4M)
                    {
                    },
                    new ChoiceOption("darken", "The darken value", 5M)
                    {
                    },
                    new ChoiceOption("difference", "The difference value", 6M)
                    {
                    },
                    new ChoiceOption("difference128", "The difference128 value", 7M)
                    {
                    },
                    new ChoiceOption("grainextract", "The grainextract value", 7M)
                    {
                    },
                    new ChoiceOption("divide", "The divide value", 8M)
                    {
                    },
                    new ChoiceOption("dodge", "The dodge value", 9M)
                    {
                    },
                    new ChoiceOption("exclusion", "The exclusion value", 10M)
                    {
                    },
                    new ChoiceOption("extremity", "The extremity value", 32M)
                    {
                    },
                    new ChoiceOption("freeze", "The freeze value", 31M)
                    {
                    },
                    new ChoiceOption("glow", "The glow value", 27M)
                    {
                    },
                    new ChoiceOption("hardlight", "The hardlight value", 11M)
                    {
                    },
                    new ChoiceOption("hardmix", "The hardmix value", 25M)
                    {
                    },
                    new ChoiceOption("heat", "The heat value", 30M)
                    {
                    },
                    new ChoiceOption("lighten", "The lighten value", 12M)
                    {
                    },
                    new ChoiceOption("linearlight", "The linearlight value", 26M)
                    {
                    },
                    new ChoiceOption("multiply", "The multiply value", 13M)
                    {
                    },
                    new ChoiceOption("multiply128", "The multiply128 value", 29M)
                    {
                    },
                    new ChoiceOption("negation", "The negation value", 14M)
                    {
                    },
                    new ChoiceOption("normal", "The normal value", 0M)
                    {
                    },
                    new ChoiceOption("or", "The or value", 15M)
                    {
                    },
                    new ChoiceOption("overlay", "The overlay value", 16M)
                    {
                    },
                    new ChoiceOption("phoenix", "The phoenix value", 17M)
                    {
                    },
                    new ChoiceOption("pinlight", "The pinlight value", 18M)
                    {
                    },
                    new ChoiceOption("reflect", "The reflect value", 19M)
                    {
                    },
                    new ChoiceOption("screen", "The screen value", 20M)
                    {
                    },
                    new ChoiceOption("softlight", "The softlight value", 21M)
                    {
                    },
                    new ChoiceOption("subtract", "The subtract value", 22M)
                    {
                    },
                    new ChoiceOption("vividlight", "The vividlight value", 23M)
                    {
                    },
                    new ChoiceOption("xor", "The xor value", 24M)
                    {
                    },
                    new ChoiceOption("softdifference", "The softdifference value", 33M)
                    {
                    },
                    new ChoiceOption("geometric", "The geometric value", 34M)
                    {
                    },
                    new ChoiceOption("harmonic", "The harmonic value", 35M)
                    {
                    },
                    new ChoiceOption("bleach", "The bleach value", 36M)
                    {
                    },
                    new ChoiceOption("stain", "The stain value", 37M)
                    {
                    },
                    new ChoiceOption("interpolate", "The interpolate value", 38M)
                    {
                    },
                    new ChoiceOption("hardoverlay", "The hardoverlay value", 39M)
                    {
                    }
                }
            },


            new IntOption("all_mode", -1)
            {
                AVClass = "blend",
                DefaultValueFormatted = "-1",
                Description = "Set blend mode for all components",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Choices = new[]
                {
                    new ChoiceOption("addition", "The addition value", 1M)
                    {
                    },
                    new ChoiceOption("addition128", "The addition128 value", 28M)
                    {
                    },
                    new ChoiceOption("grainmerge", "The grainmerge value", 28M)
                    {
                    },
                    new ChoiceOption("and", "The and value", 2M)
                    {
                    },
                    new ChoiceOption("average", "The average value", 3M)
                    {
                    },
                    new ChoiceOption("burn", "The burn value", 4M)
                    {
                    },
                    new ChoiceOption("darken", "The darken value", 5M)
                    {
                    },
                    new ChoiceOption("difference", "The difference value", 6M)
                    {
                    },
                    new ChoiceOption("difference128", "The difference128 value", 7M)
                    {
                    },
                    new ChoiceOption("grainextract", "The grainextract value", 7M)
                    {
                    },
                    new ChoiceOption("divide", "The divide value", 8M)
                    {
                    },
                    new ChoiceOption("dodge", "The dodge value", 9M)
                    {
                    },
                    new ChoiceOption("exclusion", "The exclusion value", 10M)
                    {
                    },
                    new ChoiceOption("extremity", "The extremity value", 32M)
                    {
                    },
                    new ChoiceOption("freeze", "The freeze value", 31M)
                    {
                    },
                    new ChoiceOption("glow", "The glow value", 27M)
                    {
                    },
                    new ChoiceOption("hardlight", "The hardlight value", 11M)
                    {
                    },
                    new ChoiceOption("hardmix", "The hardmix value", 25M)
                    {
                    },
                    new ChoiceOption("heat", "The heat value", 30M)
                    {
                    },
                    new ChoiceOption("lighten", "The lighten value", 12M)
                    {
                    },
                    new ChoiceOption("linearlight", "The linearlight value", 26M)
                    {
                    },
                    new ChoiceOption("multiply", "The multiply value", 13M)
                    {
                    },
                    new ChoiceOption("multiply128", "The multiply128 value", 29M)
                    {
                    },
                    new ChoiceOption("negation", "The negation value", 14M)
                    {
                    },
                    new ChoiceOption("normal", "The normal value", 0M)
                    {
                    },
                    new ChoiceOption("or", "The or value", 15M)
                    {
                    },
                    new ChoiceOption("overlay", "The overlay value", 16M)
                    {
                    },
                    new ChoiceOption("phoenix", "The phoenix value", 17M)
                    {
                    },
                    new ChoiceOption("pinlight", "The pinlight value", 18M)
                    {
                    },
                    new ChoiceOption("reflect", "The reflect value", 19M)
                    {
                    },
                    new ChoiceOption("screen", "The screen value", 20M)
                    {
                    },
                    new ChoiceOption("softlight", "The softlight value", 21M)
                    {
                    },
                    new ChoiceOption("subtract", "The subtract value", 22M)
                    {
                    },
                    new ChoiceOption("vividlight", "The vividlight value", 23M)
                    {
                    },
                    new ChoiceOption("xor", "The xor value", 24M)
                    {
                    },
                    new ChoiceOption("softdifference", "The softdifference value", 33M)
                    {
                    },
                    new ChoiceOption("geometric", "The geometric value", 34M)
                    {
                    },
                    new ChoiceOption("harmonic", "The harmonic value", 35M)
                    {
                    },
                    new ChoiceOption("bleach", "The bleach value", 36M)
                    {
                    },
                    new ChoiceOption("stain", "The stain value", 37M)
                    {
                    },
                    new ChoiceOption("interpolate", "The interpolate value", 38M)
                    {
                    },
                    new ChoiceOption("hardoverlay", "The hardoverlay value", 39M)
                    {
                    }
                }
            },


            new StringOption("c0_expr", "")
            {
                AVClass = "blend",
                DefaultValueFormatted = "",
                Description = "Set color component #0 expression",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                MinVersion = 56029747U
            },


            new StringOption("c1_expr", "")
            {
                AVClass = "blend",
                DefaultValueFormatted = "",
                Description = "Set color component #1 expression",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                MinVersion = 56029747U
            },


            new StringOption("c2_expr", "")
            {
                AVClass = "blend",
                DefaultValueFormatted = "",
                Description = "Set color component #2 expression",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                MinVersion = 56029747U
            },


            new StringOption("c3_expr", "")
            {
                AVClass = "blend",
                DefaultValueFormatted = "",
                Description = "Set color component #3 expression",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                MinVersion = 56029747U
            },


            new StringOption("all_expr", "")
            {
                AVClass = "blend",
                DefaultValueFormatted = "",
                Description = "Set expression for all color components",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                MinVersion = 56029747U
            },


            new DoubleOption("c0_opacity", 1D)
            {
                AVClass = "blend",
                DefaultValueFormatted = "1",
                Description = "Set color component #0 opacity",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 1.7976931348623157E+308D,
                Min = 0D
            },


            new DoubleOption("c1_opacity", 1D)
            {
                AVClass = "blend",
                DefaultValueFormatted = "1",
                Description = "Set color component #1 opacity",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 1.7976931348623157E+308D,
                Min = 0D
            },


            new DoubleOption("c2_opacity", 1D)
            {
                AVClass = "blend",
                DefaultValueFormatted = "1",
                Description = "Set color component #2 opacity",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 1.7976931348623157E+308D,
                Min = 0D
            },


            new DoubleOption("c3_opacity", 1D)
            {
                AVClass = "blend",
                DefaultValueFormatted = "1",
                Description = "Set color component #3 opacity",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 1.7976931348623157E+308D,
                Min = 0D
            },


            new DoubleOption("all_opacity", 1D)
            {
                AVClass = "blend",
                DefaultValueFormatted = "1",
                Description = "Set opacity for all color components",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 1.7976931348623157E+308D,
                Min = 0D
            }
        };

        #endregion

        #region Properties
        /// <summary>
        /// Reads convert the stored int? to the enum with a plain cast, so null stays null and any
        /// integer, named or not, comes back without an error. Writes widen the enum back to int?
        /// the same way. The default 0 is normal.
        /// </summary>
        [DescriptionAttribute("Set component #0 blend mode")]
        [DefaultValueAttribute(0)]
        public c0_modeEnum? c0_mode
        {
            // An explicit numeric-to-enum cast in C# never checks range. A stored 40 comes back as
            // (c0_modeEnum)40, for which Enum.IsDefined returns false.
            get { return (c0_modeEnum?) (int?)this.Options.Int[nameof(c0_mode)]; }
            // A null value passes through the cast as null. A named member is stored as its
            // integer, so addition128 and grainmerge both store 28.
            set { this.Options.Int[nameof(c0_mode)] = (int?) value; }
        }


        /// <summary>
        /// Same conversion rules as c0_mode, applied to component 1 and its own enum type.
        /// </summary>
        [DescriptionAttribute("Set component #1 blend mode")]
        [DefaultValueAttribute(0)]
        public c1_modeEnum? c1_mode
        {
            // A stored 25 reads back as c1_modeEnum.hardmix. A stored 28 reads back as a value
            // equal to both addition128 and grainmerge. A null from the store comes back as null,
            // so callers must handle a missing mode before switching on it.
            get { return (c1_modeEnum?) (int?)this.Options.Int[nameof(c1_mode)]; }
            // Setting c1_modeEnum.extremity stores 32 and c1_modeEnum.freeze stores 31, matching
            // their choice values even though the enum lists extremity first. A value built by a
            // cast, such as (c1_modeEnum)50, is written as 50 without any lookup.
            set { this.Options.Int[nameof(c1_mode)] = (int?) value; }
        }


        /// <summary>
        /// Same conversion rules as c0_mode, applied to component 2 and its own enum type.
        /// </summary>
        [DescriptionAttribute("Set component #2 blend mode")]
        [DefaultValueAttribute(0)]
        public c2_modeEnum? c2_mode
        {
            // c2_modeEnum and c0_modeEnum are unrelated types even though their names and numbers
            // agree. Copying one mode to another therefore goes through int?, as in c0_mode =
            // (c0_modeEnum?)(int?)c2_mode, which carries null across as null and a number as the
            // same number.
            get { return (c2_modeEnum?) (int?)this.Options.Int[nameof(c2_mode)]; }
            // The enum's integer is forwarded untouched. c2_modeEnum.difference writes 6, and
            // c2_modeEnum.difference128 writes 7, the same 7 that grainextract writes.
            set { this.Options.Int[nameof(c2_mode)] = (int?) value; }
        }


        /// <summary>
        /// Same conversion rules as c0_mode, applied to component 3 and its own enum type.
        /// </summary>
        [DescriptionAttribute("Set component #3 blend mode")]
        [DefaultValueAttribute(0)]
        public c3_modeEnum? c3_mode
        {
            // The cast does no lookup, so a stored number with no member, such as 45, arrives as
            // an unnamed c3_modeEnum. Callers that must reject such numbers can test the result
            // with Enum.IsDefined(typeof(c3_modeEnum), value).
            get { return (c3_modeEnum?) (int?)this.Options.Int[nameof(c3_mode)]; }
            // Writing c3_modeEnum.normal stores 0, which equals the definition's default for
            // c3_mode. After that write, the stored number alone cannot show whether normal was
            // chosen explicitly.
            set { this.Options.Int[nameof(c3_mode)] = (int?) value; }
        }


        /// <summary>
        /// The default -1 matches no member of all_modeEnum. Reading it back gives
        /// (all_modeEnum)-1, which has no name, so a switch over this property finds no matching
        /// case, and ToString yields "-1" rather than a mode name. Any named member set here is
        /// stored as its integer, from 0 to 39.
        /// </summary>
        [DescriptionAttribute("Set blend mode for all components")]
        [DefaultValueAttribute(-1)]
        public all_modeEnum? all_mode
        {
            // As with the component modes, the cast accepts -1 and any other integer without
            // checking it against the members.
            get { return (all_modeEnum?) (int?)this.Options.Int[nameof(all_mode)]; }
            // DefaultValueAttribute(-1) holds a boxed int, not an all_modeEnum. No member has the
            // value -1, so the definition's default can be written through this property only as
            // (all_modeEnum)(-1), which this setter turns back into -1.
            set { this.Options.Int[nameof(all_mode)] = (int?) value; }
        }


        /// <summary>
        /// Expression strings are stored exactly as given, and nothing in this class parses or
        /// checks them. In the definitions, the five expression options carry MinVersion 56029747U,
        /// while the mode and opacity options carry none.
        /// </summary>
        [DescriptionAttribute("Set color component #0 expression")]
        public string c0_expr
        {
            // Options.String is the typed accessor that matches c0_expr's StringOption definition.
            // In the same way, the mode properties use Options.Int for their IntOptions and the
            // opacities use Options.Double for their DoubleOptions, one accessor per definition
            // type.
            get { return this.Options.String[nameof(c0_expr)]; }
            // Each of c0_expr through c3_expr and all_expr has its own key. Setting c0_expr leaves
            // the other four expression keys, and c0_mode and c0_opacity, as they were.
            set { this.Options.String[nameof(c0_expr)] = value; }
        }


        /// <summary>
        /// The expression properties carry no DefaultValueAttribute, while the mode and opacity
        /// properties do. Anything that reads that attribute finds no declared default for c1_expr.
        /// </summary>
        [DescriptionAttribute("Set color component #1 expression")]
        public string c1_expr
        {
            // The getter uses the key "c1_expr" produced by nameof. The MinVersion 56029747U is
            // data held by the c1_expr StringOption, and this getter reads the store regardless of
            // that number.
            get { return this.Options.String[nameof(c1_expr)]; }
            // A value written here lands under "c1_expr" only. The mode, opacity and other
            // expression keys are not touched by it.
            set { this.Options.String[nameof(c1_expr)] = value; }
        }


        /// <summary>
        /// As with c1_expr, the only attribute is the description, and its text must match the
        /// Description of the c2_expr StringOption word for word, because the two are written
        /// separately.
        /// </summary>
        [DescriptionAttribute("Set color component #2 expression")]
        public string c2_expr
        {
            // Neither accessor changes the text on its way in or out. The getter returns whatever
            // the String store holds for "c2_expr", including null.
            get { return this.Options.String[nameof(c2_expr)]; }
            // Setting c2_expr writes only "c2_expr". c2_mode and c2_opacity are separate keys in
            // other typed stores and keep their values.
            set { this.Options.String[nameof(c2_expr)] = value; }
        }


        /// <summary>
        /// This description and the one on the c3_expr StringOption are separate literals with
        /// identical text. Changing one without the other would make the property attribute and the
        /// definition disagree.
        /// </summary>
        [DescriptionAttribute("Set color component #3 expression")]
        public string c3_expr
        {
            // Reads key "c3_expr", the last of the four per-component expressions from c0 to c3.
            // all_expr is a fifth key beside them.
            get { return this.Options.String[nameof(c3_expr)]; }
            // A write here and a write to all_expr go under different keys. Both can be set at the
            // same time, and both are kept.
            set { this.Options.String[nameof(c3_expr)] = value; }
        }


        /// <summary>
        /// all_expr has its own key, apart from c0_expr to c3_expr, and its setter writes only that
        /// key.
        /// </summary>
        [DescriptionAttribute("Set expression for all color components")]
        public string all_expr
        {
            // The getter reports only what is stored under "all_expr". It never combines that
            // value with, or compares it to, c0_expr through c3_expr, so all five can hold
            // different text at once.
            get { return this.Options.String[nameof(all_expr)]; }
            // Writing null passes null to the store under "all_expr". Nothing in this class copies
            // the value into the four component expression keys.
            set { this.Options.String[nameof(all_expr)] = value; }
        }


        /// <summary>
        /// The definition bounds opacity by 0 below and double.MaxValue above, so every
        /// non-negative finite value is in range: 0.5 and 2.0 pass, -0.1 does not. The default is
        /// 1. This accessor itself compares nothing against those bounds and passes the value
        /// through.
        /// </summary>
        [DescriptionAttribute("Set color component #0 opacity")]
        [DefaultValueAttribute(1)]
        public double? c0_opacity
        {
            // Reads key "c0_opacity" from Options.Double. The five opacity DoubleOptions are the
            // only definitions in this class that set both Min and Max. The mode IntOptions have
            // choice lists instead, and the expression StringOptions have neither.
            get { return this.Options.Double[nameof(c0_opacity)]; }
            // The definition's Max, 1.7976931348623157E+308, is double.MaxValue written out, so
            // among non-NaN doubles only positive infinity lies above it. Negative numbers and
            // negative infinity fall below the Min of 0.
            set { this.Options.Double[nameof(c0_opacity)] = value; }
        }


        /// <summary>
        /// DefaultValueAttribute(1) uses the int constructor, so its Value is the boxed int 1 while
        /// the property is double?. object.Equals on the boxed int 1 and the double 1.0 returns
        /// false, so comparing that attribute directly with a c1_opacity value of 1.0 reports a
        /// difference.
        /// </summary>
        [DescriptionAttribute("Set color component #1 opacity")]
        [DefaultValueAttribute(1)]
        public double? c1_opacity
        {
            // A null from the store is returned as null. The property does not substitute the
            // definition's default of 1.
            get { return this.Options.Double[nameof(c1_opacity)]; }
            // Writing 0 stores the definition's Min exactly, the lowest in-range opacity. -0.5
            // lies below that range, and 3.0 is inside it.
            set { this.Options.Double[nameof(c1_opacity)] = value; }
        }


        /// <summary>
        /// Here too the attribute's 1 is an int, while the c2_opacity DoubleOption holds 1D and
        /// formats it as "1". All three describe the same number in different types.
        /// </summary>
        [DescriptionAttribute("Set color component #2 opacity")]
        [DefaultValueAttribute(1)]
        public double? c2_opacity
        {
            // The result is double?, so arithmetic on it needs a fallback, for example c2_opacity
            // ?? 1, which matches the definition's default.
            get { return this.Options.Double[nameof(c2_opacity)]; }
            // c2_opacity's DoubleOption has the same Min 0D and Max bounds as the other four
            // opacity definitions, so a number in range for one opacity is in range for all five.
            set { this.Options.Double[nameof(c2_opacity)] = value; }
        }


        /// <summary>
        /// The attribute value is again the int 1, matching the number but not the type of the 1D
        /// default held by the c3_opacity DoubleOption.
        /// </summary>
        [DescriptionAttribute("Set color component #3 opacity")]
        [DefaultValueAttribute(1)]
        public double? c3_opacity
        {
            // Reads key "c3_opacity". Components c0 through c3 each have one key for mode,
            // expression and opacity, making four per-component keys of each kind.
            get { return this.Options.Double[nameof(c3_opacity)]; }
            // Writing 0 stores the lower bound of the definition. Any smaller number, such as -1,
            // lies outside the range that the c3_opacity DoubleOption records.
            set { this.Options.Double[nameof(c3_opacity)] = value; }
        }


        /// <summary>
        /// all_opacity has its own key, apart from c0_opacity to c3_opacity, and its setter writes
        /// only that key.
        /// </summary>
        [DescriptionAttribute("Set opacity for all color components")]
        [DefaultValueAttribute(1)]
        public double? all_opacity
        {
            // Reads "all_opacity" only. It is never computed from c0_opacity through c3_opacity,
            // so all five can hold different numbers at once.
            get { return this.Options.Double[nameof(all_opacity)]; }
            // Writing 1 stores the same number as the definition's default 1D. A value such as
            // 0.25 goes to the store under "all_opacity" as given, and the four component
            // opacities are left alone.
            set { this.Options.Double[nameof(all_opacity)] = value; }
        }
        #endregion

        #region Enums

        /// <summary>
        /// Mode values for all_mode. The four component enums hold the same names and values but
        /// are distinct types, so converting between them needs a cast through int, as the
        /// accessors do. Members follow the order of the choice list, not numeric order. Every
        /// value is explicit, so reordering changes nothing, but each value must stay equal to its
        /// ChoiceOption.
        /// </summary>
        public enum all_modeEnum
        {
            /// <summary>
            /// addition is listed first but numbered 1. Enum.GetValues orders members by value, so
            /// it yields normal (0) before addition. It also yields the pairs at 7 and 28 as
            /// separate entries, giving 42 entries for 40 distinct numbers.
            /// </summary>
            [DescriptionAttribute("The addition value")]
            addition = 1,

            /// <summary>
            /// The enum has no [Flags] attribute, so OR-ing members does not combine modes.
            /// addition128 | and is 28 | 2 = 30, which reads back as heat.
            /// </summary>
            [DescriptionAttribute("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// grainmerge shares 28 with addition128. The two members compare equal, and a stored
            /// 28 cannot tell which name was set. .NET does not define which of the two names
            /// ToString or Enum.GetName returns.
            /// </summary>
            [DescriptionAttribute("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// In C#, and, or and xor act as keywords only inside patterns, so they remain legal
            /// member names here. Writing them qualified, as all_modeEnum.and, all_modeEnum.or and
            /// all_modeEnum.xor, keeps them unambiguous.
            /// </summary>
            [DescriptionAttribute("The and value")]
            and  = 2,

            [DescriptionAttribute("The average value")]
            average = 3,

            [DescriptionAttribute("The burn value")]
            burn = 4,

            [DescriptionAttribute("The darken value")]
            darken = 5,

            [DescriptionAttribute("The difference value")]
            difference = 6,

            /// <summary>
            /// A switch over all_modeEnum cannot give difference128 and grainextract separate case
            /// labels. Both labels are the constant 7, and the compiler rejects duplicate case
            /// labels.
            /// </summary>
            [DescriptionAttribute("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// grainextract shares 7 with difference128, with the same consequences as the pair
            /// sharing 28.
            /// </summary>
            [DescriptionAttribute("The grainextract value")]
            grainextract = 7,

            /// <summary>
            /// Every number from 0 to 39 except 7 and 28 belongs to exactly one member. Apart from
            /// those two numbers, a stored mode maps back to a single name, and divide alone holds
            /// 8.
            /// </summary>
            [DescriptionAttribute("The divide value")]
            divide = 8,

            [DescriptionAttribute("The dodge value")]
            dodge = 9,

            [DescriptionAttribute("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// extremity (32) comes before freeze (31) to match the choice list; the order has no
            /// effect on the values.
            /// </summary>
            [DescriptionAttribute("The extremity value")]
            extremity = 32,

            [DescriptionAttribute("The freeze value")]
            freeze = 31,

            /// <summary>
            /// Up to xor, the names run alphabetically, except that grainmerge and grainextract sit
            /// beside the members they share a number with. Numbers therefore jump from line to
            /// line, as in freeze 31, glow 27, hardlight 11.
            /// </summary>
            [DescriptionAttribute("The glow value")]
            glow = 27,

            [DescriptionAttribute("The hardlight value")]
            hardlight = 11,

            [DescriptionAttribute("The hardmix value")]
            hardmix = 25,

            [DescriptionAttribute("The heat value")]
            heat = 30,

            [DescriptionAttribute("The lighten value")]
            lighten = 12,

            [DescriptionAttribute("The linearlight value")]
            linearlight = 26,

            [DescriptionAttribute("The multiply value")]
            multiply = 13,

            [DescriptionAttribute("The multiply128 value")]
            multiply128 = 29,

            [DescriptionAttribute("The negation value")]
            negation = 14,

            /// <summary>
            /// normal is 0, which is also default(all_modeEnum) and the default of every component
            /// mode. An enum field that was never assigned therefore reads as normal.
            /// </summary>
            [DescriptionAttribute("The normal value")]
            normal = 0,

            /// <summary>
            /// (all_modeEnum)15 prints as "or", since 15 has only one name.
            /// </summary>
            [DescriptionAttribute("The or value")]
            or  = 15,

            [DescriptionAttribute("The overlay value")]
            overlay = 16,

            [DescriptionAttribute("The phoenix value")]
            phoenix = 17,

            [DescriptionAttribute("The pinlight value")]
            pinlight = 18,

            [DescriptionAttribute("The reflect value")]
            reflect = 19,

            [DescriptionAttribute("The screen value")]
            screen = 20,

            [DescriptionAttribute("The softlight value")]
            softlight = 21,

            [DescriptionAttribute("The subtract value")]
            subtract = 22,

            [DescriptionAttribute("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// With xor at 24, the members from or to xor take 15 through 24 without a gap, in both
            /// list order and number order.
            /// </summary>
            [DescriptionAttribute("The xor value")]
            xor  = 24,

            /// <summary>
            /// The members from here to the end take 33 to 39 in the order listed.
            /// </summary>
            [DescriptionAttribute("The softdifference value")]
            softdifference = 33,

            [DescriptionAttribute("The geometric value")]
            geometric = 34,

            [DescriptionAttribute("The harmonic value")]
            harmonic = 35,

            [DescriptionAttribute("The bleach value")]
            bleach = 36,

            [DescriptionAttribute("The stain value")]
            stain = 37,

            [DescriptionAttribute("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// 39 is the largest value. (all_modeEnum)40, like the default -1, matches no member,
            /// so Enum.IsDefined returns false for it.
            /// </summary>
            [DescriptionAttribute("The hardoverlay value")]
            hardoverlay = 39
        }

        /// <summary>
        /// Component 0 modes, with the same names and values as all_modeEnum, including the shared
        /// 28 and 7. A value changed here must be changed in the other four enums and in all five
        /// choice lists.
        /// </summary>
        public enum c0_modeEnum
        {
            /// <summary>
            /// The member order follows the c0_mode choice list entry by entry. Lining the two up
            /// is the quickest way to confirm that all 42 names and values still match.
            /// </summary>
            [DescriptionAttribute("The addition value")]
            addition = 1,

            /// <summary>
            /// Any code that turns a value back into a name, such as ToString before a reflection
            /// lookup of this DescriptionAttribute, may yield "The addition128 value" or "The
            /// grainmerge value" for a 28, since which of the two names is chosen is not defined.
            /// </summary>
            [DescriptionAttribute("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// Equal to addition128, so a stored 28 cannot tell the two apart.
            /// </summary>
            [DescriptionAttribute("The grainmerge value")]
            grainmerge = 28,

            /// <summary>
            /// The casts in the accessors accept any int. (c0_modeEnum)2 is and, while
            /// (c0_modeEnum)40 has no name and prints as "40".
            /// </summary>
            [DescriptionAttribute("The and value")]
            and  = 2,

            [DescriptionAttribute("The average value")]
            average = 3,

            [DescriptionAttribute("The burn value")]
            burn = 4,

            [DescriptionAttribute("The darken value")]
            darken = 5,

            [DescriptionAttribute("The difference value")]
            difference = 6,

            /// <summary>
            /// Enum.Parse(typeof(c0_modeEnum), "grainextract") and the same call with
            /// "difference128" both return a value equal to 7. Once the parsed value is stored,
            /// which name was used is lost.
            /// </summary>
            [DescriptionAttribute("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// Equal to difference128, so a stored 7 cannot tell the two apart.
            /// </summary>
            [DescriptionAttribute("The grainextract value")]
            grainextract = 7,

            [DescriptionAttribute("The divide value")]
            divide = 8,

            [DescriptionAttribute("The dodge value")]
            dodge = 9,

            [DescriptionAttribute("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// Storing c0_modeEnum.extremity through c0_mode writes 32. A later read gives back
            /// extremity, since no other member has 32.
            /// </summary>
            [DescriptionAttribute("The extremity value")]
            extremity = 32,

            [DescriptionAttribute("The freeze value")]
            freeze = 31,

            [DescriptionAttribute("The glow value")]
            glow = 27,

            [DescriptionAttribute("The hardlight value")]
            hardlight = 11,

            [DescriptionAttribute("The hardmix value")]
            hardmix = 25,

            [DescriptionAttribute("The heat value")]
            heat = 30,

            [DescriptionAttribute("The lighten value")]
            lighten = 12,

            [DescriptionAttribute("The linearlight value")]
            linearlight = 26,

            [DescriptionAttribute("The multiply value")]
            multiply = 13,

            [DescriptionAttribute("The multiply128 value")]
            multiply128 = 29,

            [DescriptionAttribute("The negation value")]
            negation = 14,

            /// <summary>
            /// normal (0) is default(c0_modeEnum) and the c0_mode definition's default.
            /// DefaultValueAttribute(0) on c0_mode holds the same number as a boxed int, not as a
            /// c0_modeEnum.
            /// </summary>
            [DescriptionAttribute("The normal value")]
            normal = 0,

            [DescriptionAttribute("The or value")]
            or  = 15,

            [DescriptionAttribute("The overlay value")]
            overlay = 16,

            [DescriptionAttribute("The phoenix value")]
            phoenix = 17,

            [DescriptionAttribute("The pinlight value")]
            pinlight = 18,

            [DescriptionAttribute("The reflect value")]
            reflect = 19,

            /// <summary>
            /// From or (15) to xor (24), the members follow one another one step apart in both list
            /// order and number order, and screen sits at 20 in that run.
            /// </summary>
            [DescriptionAttribute("The screen value")]
            screen = 20,

            [DescriptionAttribute("The softlight value")]
            softlight = 21,

            [DescriptionAttribute("The subtract value")]
            subtract = 22,

            [DescriptionAttribute("The vividlight value")]
            vividlight = 23,

            [DescriptionAttribute("The xor value")]
            xor  = 24,

            [DescriptionAttribute("The softdifference value")]
            softdifference = 33,

            [DescriptionAttribute("The geometric value")]
            geometric = 34,

            [DescriptionAttribute("The harmonic value")]
            harmonic = 35,

            [DescriptionAttribute("The bleach value")]
            bleach = 36,

            [DescriptionAttribute("The stain value")]
            stain = 37,

            [DescriptionAttribute("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// 39 is the largest member value. A stored number above 39 or below 0 has no name in
            /// this enum, and Enum.IsDefined returns false for it.
            /// </summary>
            [DescriptionAttribute("The hardoverlay value")]
            hardoverlay = 39
        }

        /// <summary>
        /// Component 1 modes, identical in names and values to c0_modeEnum. It is kept as a
        /// separate type so that c1_mode has its own enum.
        /// </summary>
        public enum c1_modeEnum
        {
            /// <summary>
            /// Because c1_modeEnum is its own type, c1_mode = c0_modeEnum.addition does not
            /// compile. The value has to pass through int, as in
            /// (c1_modeEnum)(int)c0_modeEnum.addition, which gives addition, 1.
            /// </summary>
            [DescriptionAttribute("The addition value")]
            addition = 1,

            /// <summary>
            /// Enum.GetNames lists both addition128 and grainmerge, and Enum.GetValues yields 28
            /// twice. A value-to-name Dictionary filled with Add throws ArgumentException on the
            /// second 28, while a name-to-value map gets all 42 entries.
            /// </summary>
            [DescriptionAttribute("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// Equal to addition128; the same ambiguity as in the other mode enums.
            /// </summary>
            [DescriptionAttribute("The grainmerge value")]
            grainmerge = 28,

            [DescriptionAttribute("The and value")]
            and  = 2,

            [DescriptionAttribute("The average value")]
            average = 3,

            [DescriptionAttribute("The burn value")]
            burn = 4,

            [DescriptionAttribute("The darken value")]
            darken = 5,

            [DescriptionAttribute("The difference value")]
            difference = 6,

            /// <summary>
            /// A lookup table indexed by mode number needs 40 slots, 0 to 39, not 42, because 7 and
            /// 28 each carry two names.
            /// </summary>
            [DescriptionAttribute("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// Equal to difference128; the same ambiguity as in the other mode enums.
            /// </summary>
            [DescriptionAttribute("The grainextract value")]
            grainextract = 7,

            [DescriptionAttribute("The divide value")]
            divide = 8,

            [DescriptionAttribute("The dodge value")]
            dodge = 9,

            [DescriptionAttribute("The exclusion value")]
            exclusion = 10,

            [DescriptionAttribute("The extremity value")]
            extremity = 32,

            [DescriptionAttribute("The freeze value")]
            freeze = 31,

            /// <summary>
            /// glow (27) sits between freeze (31) and hardlight (11). The list follows names, so
            /// neighbours in the list are not neighbours in number.
            /// </summary>
            [DescriptionAttribute("The glow value")]
            glow = 27,

            [DescriptionAttribute("The hardlight value")]
            hardlight = 11,

            [DescriptionAttribute("The hardmix value")]
            hardmix = 25,

            [DescriptionAttribute("The heat value")]
            heat = 30,

            [DescriptionAttribute("The lighten value")]
            lighten = 12,

            [DescriptionAttribute("The linearlight value")]
            linearlight = 26,

            [DescriptionAttribute("The multiply value")]
            multiply = 13,

            [DescriptionAttribute("The multiply128 value")]
            multiply128 = 29,

            [DescriptionAttribute("The negation value")]
            negation = 14,

            /// <summary>
            /// normal is the only member at 0, so (c1_modeEnum)0 prints as "normal". Only 7 and 28
            /// have two possible names.
            /// </summary>
            [DescriptionAttribute("The normal value")]
            normal = 0,

            [DescriptionAttribute("The or value")]
            or  = 15,

            [DescriptionAttribute("The overlay value")]
            overlay = 16,

            [DescriptionAttribute("The phoenix value")]
            phoenix = 17,

            [DescriptionAttribute("The pinlight value")]
            pinlight = 18,

            [DescriptionAttribute("The reflect value")]
            reflect = 19,

            [DescriptionAttribute("The screen value")]
            screen = 20,

            [DescriptionAttribute("The softlight value")]
            softlight = 21,

            [DescriptionAttribute("The subtract value")]
            subtract = 22,

            [DescriptionAttribute("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// xor (24) ends the alphabetical run of names. The seven members after it, 33 to 39,
            /// are placed at the end instead of among the others.
            /// </summary>
            [DescriptionAttribute("The xor value")]
            xor  = 24,

            [DescriptionAttribute("The softdifference value")]
            softdifference = 33,

            [DescriptionAttribute("The geometric value")]
            geometric = 34,

            [DescriptionAttribute("The harmonic value")]
            harmonic = 35,

            [DescriptionAttribute("The bleach value")]
            bleach = 36,

            [DescriptionAttribute("The stain value")]
            stain = 37,

            [DescriptionAttribute("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// The enum's underlying type is the default int, so the accessors can cast c1_mode to
            /// int? and back without narrowing or widening the number.
            /// </summary>
            [DescriptionAttribute("The hardoverlay value")]
            hardoverlay = 39
        }

        /// <summary>
        /// Component 2 modes, identical in names and values to c0_modeEnum and kept in step with
        /// it.
        /// </summary>
        public enum c2_modeEnum
        {
            /// <summary>
            /// Names and values here match the c2_mode choice list one for one, in the same order
            /// and with the same 42 entries, which makes a side-by-side check straightforward.
            /// </summary>
            [DescriptionAttribute("The addition value")]
            addition = 1,

            [DescriptionAttribute("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// Equal to addition128; the same ambiguity as in the other mode enums.
            /// </summary>
            [DescriptionAttribute("The grainmerge value")]
            grainmerge = 28,

            [DescriptionAttribute("The and value")]
            and  = 2,

            [DescriptionAttribute("The average value")]
            average = 3,

            [DescriptionAttribute("The burn value")]
            burn = 4,

            [DescriptionAttribute("The darken value")]
            darken = 5,

            [DescriptionAttribute("The difference value")]
            difference = 6,

            /// <summary>
            /// Converting from another mode enum carries only the number.
            /// (c2_modeEnum)(int)all_modeEnum.grainextract gives a value equal to
            /// c2_modeEnum.difference128, since both are 7.
            /// </summary>
            [DescriptionAttribute("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// Equal to difference128; the same ambiguity as in the other mode enums.
            /// </summary>
            [DescriptionAttribute("The grainextract value")]
            grainextract = 7,

            [DescriptionAttribute("The divide value")]
            divide = 8,

            [DescriptionAttribute("The dodge value")]
            dodge = 9,

            [DescriptionAttribute("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// extremity = 32 and freeze = 31 stand in reverse numeric order, which does no harm
            /// because each value is written out. A member left without a value would instead take
            /// the previous member's value plus one.
            /// </summary>
            [DescriptionAttribute("The extremity value")]
            extremity = 32,

            [DescriptionAttribute("The freeze value")]
            freeze = 31,

            [DescriptionAttribute("The glow value")]
            glow = 27,

            [DescriptionAttribute("The hardlight value")]
            hardlight = 11,

            [DescriptionAttribute("The hardmix value")]
            hardmix = 25,

            [DescriptionAttribute("The heat value")]
            heat = 30,

            [DescriptionAttribute("The lighten value")]
            lighten = 12,

            [DescriptionAttribute("The linearlight value")]
            linearlight = 26,

            [DescriptionAttribute("The multiply value")]
            multiply = 13,

            [DescriptionAttribute("The multiply128 value")]
            multiply128 = 29,

            [DescriptionAttribute("The negation value")]
            negation = 14,

            /// <summary>
            /// A switch over c2_mode with a case for normal matches a stored 0. A stored -1 matches
            /// no case, because no c2_modeEnum member is negative.
            /// </summary>
            [DescriptionAttribute("The normal value")]
            normal = 0,

            [DescriptionAttribute("The or value")]
            or  = 15,

            [DescriptionAttribute("The overlay value")]
            overlay = 16,

            [DescriptionAttribute("The phoenix value")]
            phoenix = 17,

            [DescriptionAttribute("The pinlight value")]
            pinlight = 18,

            [DescriptionAttribute("The reflect value")]
            reflect = 19,

            /// <summary>
            /// screen is 20 here as in the other four enums and in all five choice lists. The five
            /// copies are kept equal only by hand.
            /// </summary>
            [DescriptionAttribute("The screen value")]
            screen = 20,

            [DescriptionAttribute("The softlight value")]
            softlight = 21,

            [DescriptionAttribute("The subtract value")]
            subtract = 22,

            [DescriptionAttribute("The vividlight value")]
            vividlight = 23,

            [DescriptionAttribute("The xor value")]
            xor  = 24,

            [DescriptionAttribute("The softdifference value")]
            softdifference = 33,

            [DescriptionAttribute("The geometric value")]
            geometric = 34,

            [DescriptionAttribute("The harmonic value")]
            harmonic = 35,

            [DescriptionAttribute("The bleach value")]
            bleach = 36,

            [DescriptionAttribute("The stain value")]
            stain = 37,

            [DescriptionAttribute("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// hardoverlay at 39 is the last member. A member added after it without a value would
            /// become 40, a number that has no choice in the c2_mode list.
            /// </summary>
            [DescriptionAttribute("The hardoverlay value")]
            hardoverlay = 39
        }

        /// <summary>
        /// Component 3 modes, identical in names and values to c0_modeEnum and kept in step with
        /// it.
        /// </summary>
        public enum c3_modeEnum
        {
            /// <summary>
            /// c3_modeEnum is the last of the four component enums. Together with all_modeEnum,
            /// there are five copies of the same 42 names and values, each used by one property.
            /// </summary>
            [DescriptionAttribute("The addition value")]
            addition = 1,

            [DescriptionAttribute("The addition128 value")]
            addition128 = 28,

            /// <summary>
            /// Equal to addition128; the same ambiguity as in the other mode enums.
            /// </summary>
            [DescriptionAttribute("The grainmerge value")]
            grainmerge = 28,

            [DescriptionAttribute("The and value")]
            and  = 2,

            [DescriptionAttribute("The average value")]
            average = 3,

            [DescriptionAttribute("The burn value")]
            burn = 4,

            [DescriptionAttribute("The darken value")]
            darken = 5,

            [DescriptionAttribute("The difference value")]
            difference = 6,

            /// <summary>
            /// Because grainextract and difference128 share 7, a test such as c3_mode ==
            /// c3_modeEnum.grainextract is also true when difference128 was set.
            /// </summary>
            [DescriptionAttribute("The difference128 value")]
            difference128 = 7,

            /// <summary>
            /// Equal to difference128; the same ambiguity as in the other mode enums.
            /// </summary>
            [DescriptionAttribute("The grainextract value")]
            grainextract = 7,

            [DescriptionAttribute("The divide value")]
            divide = 8,

            [DescriptionAttribute("The dodge value")]
            dodge = 9,

            [DescriptionAttribute("The exclusion value")]
            exclusion = 10,

            /// <summary>
            /// Enum.GetValues returns freeze (31) before extremity (32), the reverse of the listing
            /// here, because it orders by value.
            /// </summary>
            [DescriptionAttribute("The extremity value")]
            extremity = 32,

            [DescriptionAttribute("The freeze value")]
            freeze = 31,

            [DescriptionAttribute("The glow value")]
            glow = 27,

            [DescriptionAttribute("The hardlight value")]
            hardlight = 11,

            [DescriptionAttribute("The hardmix value")]
            hardmix = 25,

            [DescriptionAttribute("The heat value")]
            heat = 30,

            [DescriptionAttribute("The lighten value")]
            lighten = 12,

            [DescriptionAttribute("The linearlight value")]
            linearlight = 26,

            [DescriptionAttribute("The multiply value")]
            multiply = 13,

            [DescriptionAttribute("The multiply128 value")]
            multiply128 = 29,

            [DescriptionAttribute("The negation value")]
            negation = 14,

            /// <summary>
            /// normal, at 0, is what the c3_mode definition's default maps to. Reading a stored 0
            /// through c3_mode gives c3_modeEnum.normal.
            /// </summary>
            [DescriptionAttribute("The normal value")]
            normal = 0,

            [DescriptionAttribute("The or value")]
            or  = 15,

            [DescriptionAttribute("The overlay value")]
            overlay = 16,

            [DescriptionAttribute("The phoenix value")]
            phoenix = 17,

            [DescriptionAttribute("The pinlight value")]
            pinlight = 18,

            [DescriptionAttribute("The reflect value")]
            reflect = 19,

            [DescriptionAttribute("The screen value")]
            screen = 20,

            [DescriptionAttribute("The softlight value")]
            softlight = 21,

            [DescriptionAttribute("The subtract value")]
            subtract = 22,

            [DescriptionAttribute("The vividlight value")]
            vividlight = 23,

            /// <summary>
            /// (c3_modeEnum)24 prints as "xor". Only 7 and 28 print an unspecified one of two
            /// names.
            /// </summary>
            [DescriptionAttribute("The xor value")]
            xor  = 24,

            [DescriptionAttribute("The softdifference value")]
            softdifference = 33,

            [DescriptionAttribute("The geometric value")]
            geometric = 34,

            [DescriptionAttribute("The harmonic value")]
            harmonic = 35,

            [DescriptionAttribute("The bleach value")]
            bleach = 36,

            [DescriptionAttribute("The stain value")]
            stain = 37,

            [DescriptionAttribute("The interpolate value")]
            interpolate = 38,

            /// <summary>
            /// hardoverlay ends the enum without a trailing comma. A member added after it needs a
            /// comma on this line and an explicit value that matches a new ChoiceOption in all five
            /// lists.
            /// </summary>
            [DescriptionAttribute("The hardoverlay value")]
            hardoverlay = 39
        }

        #endregion

    }
}
