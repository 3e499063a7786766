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
    /// Class normalize.
    /// Implements the <see cref="VideoFilterBase" />
    /// </summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
    public sealed class normalize : VideoFilterBase
    {
        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "normalize";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "Normalize RGB video";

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
        private const bool ConstSliceThreading = false;

        /// <summary>
        /// Gets a value indicating whether this instance timeline support.
        /// </summary>
        private const bool ConstTimeline = true;

        /// <summary>
        /// Gets a value indicating whether this instance command support.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="normalize"/> class.
        /// </summary>
        public normalize()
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
                // blackpt and whitept are Color options with a null default and no numeric range,
                // so Min and Max are both 0. smoothing accepts any non-negative int, since its Max
                // is int.MaxValue (2147483647), with 0 as default. independence runs 0 to 1 and
                // strength 0 to 1, and both default to 1.00.
                Name = nameof(blackpt),
                Description = "Output color to which darkest input color is mapped",
                Type = OptionTypes.Color,
                AvOptionType = AvOptionType.Color,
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
                Name = nameof(whitept),
                Description = "Output color to which brightest input color is mapped",
                Type = OptionTypes.Color,
                AvOptionType = AvOptionType.Color,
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
                Name = nameof(smoothing),
                Description = "Amount of temporal smoothing of the input range, to reduce flicker",
                Type = OptionTypes.Int,
                AvOptionType = AvOptionType.Int,
                Min = 0.00,
                Max = 2147483647.00,
                DefaultValue = 0,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(independence),
                Description = "Proportion of independent to linked channel normalization",
                Type = OptionTypes.Float,
                AvOptionType = AvOptionType.Float,
                Min = 0.00,
                Max = 1.00,
                DefaultValue = 1.00,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
            new OptionDef
            {
                Name = nameof(strength),
                Description = "Strength of filter, from no effect to full normalization",
                Type = OptionTypes.Float,
                AvOptionType = AvOptionType.Float,
                Min = 0.00,
                Max = 1.00,
                DefaultValue = 1.00,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
        };

        /// <summary>
        /// Held as a string under the "blackpt" key; the value is passed on as given, with no color
        /// parsing here.
        /// </summary>
        [Description("Output color to which darkest input color is mapped")]
        [DefaultValue(null)]
        public string blackpt
        {
            get { return Options.Color[nameof(blackpt)]; }
            set { Options.Color[nameof(blackpt)] = value; }
        }

        /// <summary>
        /// Paired with blackpt: that one sets the output color for the darkest input color, this
        /// one for the brightest.
        /// </summary>
        [Description("Output color to which brightest input color is mapped")]
        [DefaultValue(null)]
        public string whitept
        {
            get { return Options.Color[nameof(whitept)]; }
            set { Options.Color[nameof(whitept)] = value; }
        }

        /// <summary>
        /// 0 is both the default and the lower bound; the upper bound is int.MaxValue, so every
        /// non-negative int is in range.
        /// </summary>
        [Description("Amount of temporal smoothing of the input range, to reduce flicker")]
        [DefaultValue(0)]
        public int? smoothing
        {
            get { return Options.Int[nameof(smoothing)]; }
            set { Options.Int[nameof(smoothing)] = value; }
        }

        /// <summary>
        /// The definition bounds this to 0 through 1 as a proportion; 0.25, for example, weights
        /// independent normalization at 25% and linked at 75%.
        /// </summary>
        [Description("Proportion of independent to linked channel normalization")]
        [DefaultValue(1)]
        public float? independence
        {
            get { return Options.Float[nameof(independence)]; }
            set { Options.Float[nameof(independence)] = value; }
        }

        /// <summary>
        /// Bounded 0 through 1 with default 1; per the description, 0 gives no effect.
        /// </summary>
        [Description("Strength of filter, from no effect to full normalization")]
        [DefaultValue(1)]
        public float? strength
        {
            get { return Options.Float[nameof(strength)]; }
            set { Options.Float[nameof(strength)] = value; }
        }
    }
}
