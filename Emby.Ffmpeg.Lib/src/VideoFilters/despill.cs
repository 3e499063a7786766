/*
 * Presents the despill filter's options as nullable typed properties backed by the Int, Float and
 * Bool stores of VideoFilterBase. The constructor declares slice threading and timeline support
 * and passes the static definitions and pin arrays to the base. The screen type is an enum held as
 * an int, the mix, expand, colour scale and brightness settings are floats, and alpha is a bool.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class despill : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private new const string ConstKey = "despill";

        private new const string ConstDescription = "Despill video";
        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// Slice threading and timeline are true here, and the constructor passes the same literal
        /// true values, so changing one requires changing the other.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The key string "despill" is repeated as a literal rather than taken from ConstKey.
        /// </summary>
        public despill()
           : base("despill", "Despill video", ConstInputs, ConstOutputs, sliceThreading: true, timeline: true, commands: false, OptionDefinitions)
        {
        }

        /// <summary>
        /// The default 0 maps to green, the first member of typeEnum, and 1 maps to blue.
        /// </summary>
        [Description("Set the screen type")]
        [DefaultValue(0)]
        public typeEnum? type
        {
            get
            {
                int? value = Options.Int["type"];
                if (!value.HasValue)
                {
                    return null;
                }
                // The stored int is cast without a range check, so a value other than 0 or 1 gives
                // an unnamed typeEnum.
                return (typeEnum)value.GetValueOrDefault();
            }

            set
            {
                Options.Int["type"] = (int?)value;
            }
        }

        /// <summary>
        /// The mix and expand properties are independent Float entries, and a null from either
        /// getter means the key is unset.
        /// </summary>
        [Description("Set the spillmap mix")]
        [DefaultValue(0.5)]
        public float? mix
        {
            get
            {
                return Options.Float["mix"];
            }
            set
            {
                Options.Float["mix"] = value;
            }
        }

        [Description("Set the spillmap expand")]
        [DefaultValue(0)]
        public float? expand
        {
            get
            {
                return Options.Float["expand"];
            }
            set
            {
                Options.Float["expand"] = value;
            }
        }

        [Description("Set red scale")]
        [DefaultValue(0)]
        public float? red
        {
            get
            {
                return Options.Float["red"];
            }
            set
            {
                Options.Float["red"] = value;
            }
        }

        /// <summary>
        /// The green scale alone defaults to -1 while red and blue default to 0. This matches the
        /// green default of the screen type.
        /// </summary>
        [Description("Set green scale")]
        [DefaultValue(-1)]
        public float? green
        {
            get
            {
                return Options.Float["green"];
            }
            set
            {
                Options.Float["green"] = value;
            }
        }

        [Description("Set blue scale")]
        [DefaultValue(0)]
        public float? blue
        {
            get
            {
                return Options.Float["blue"];
            }
            set
            {
                Options.Float["blue"] = value;
            }
        }

        [Description("Set brightness")]
        [DefaultValue(0)]
        public float? brightness
        {
            get
            {
                return Options.Float["brightness"];
            }
            set
            {
                Options.Float["brightness"] = value;
            }
        }

        /// <summary>
        /// This is a nullable bool, where null leaves the alpha option unset rather than false.
        /// </summary>
        [Description("Change alpha component")]
        [DefaultValue(false)]
        public bool? alpha
        {
            get
            {
                return Options.Bool["alpha"];
            }
            set
            {
                Options.Bool["alpha"] = value;
            }
        }

        /// <summary>
        /// Member order sets the stored numbers, with green at 0 and blue at 1.
        /// </summary>
        public enum typeEnum
        {

            [Description("Greenscreen")]
            green,

            [Description("Bluescreen")]
            blue
        }
    }
}
