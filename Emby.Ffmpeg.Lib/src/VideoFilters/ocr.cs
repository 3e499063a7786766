/*
 * Describes the ocr video filter to the filter model: one video input pin and one video output
 * pin, both accepting all color formats, with slice threading, timeline support and runtime
 * commands all off. Its four options, datapath, language, whitelist and blacklist, are strings
 * with no numeric range and a null default, and all are MainUnit on pin 0. Each property reads and
 * writes Options.String under nameof its own name, the same expression used for the definition's
 * Name, so a rename keeps the two matched.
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
    /// Class ocr.
    /// Implements the <see cref="VideoFilterBase" />
    /// </summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
    public sealed class ocr : VideoFilterBase
    {
        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "ocr";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "Optical Character Recognition";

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
        private const bool ConstTimeline = false;

        /// <summary>
        /// Gets a value indicating whether this instance command support.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ocr"/> class.
        /// </summary>
        public ocr()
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
                // String options carry Min and Max of 0 because there is no numeric range to
                // enforce.
                Name = nameof(datapath),
                Description = "Set datapath",
                Type = OptionTypes.String,
                AvOptionType = AvOptionType.String,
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
                Name = nameof(language),
                Description = "Set language",
                Type = OptionTypes.String,
                AvOptionType = AvOptionType.String,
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
                Name = nameof(whitelist),
                Description = "Set character whitelist",
                Type = OptionTypes.String,
                AvOptionType = AvOptionType.String,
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
                Name = nameof(blacklist),
                Description = "Set character blacklist",
                Type = OptionTypes.String,
                AvOptionType = AvOptionType.String,
                Min = 0,
                Max = 0,
                DefaultValue = null,
                MainUnit = true,
                InPin = 0,
                OutPin = 0,
                Flags = ConstFlags1
            },
        };

        /// <summary>
        /// Unlike the other three properties, datapath carries no DefaultValue attribute, although
        /// its definition's default is null like theirs.
        /// </summary>
        [Description("Set datapath")]
        public string datapath
        {
            // The getter reads the "datapath" entry of the string options.
            get { return Options.String[nameof(datapath)]; }
            // The property itself does no parsing or checking of the path string.
            set { Options.String[nameof(datapath)] = value; }
        }

        /// <summary>
        /// The language value is kept as a single string, with null matching the definition's
        /// default.
        /// </summary>
        [Description("Set language")]
        [DefaultValue(null)]
        public string language
        {
            // The lookup key is "language", produced by nameof.
            get { return Options.String[nameof(language)]; }
            set { Options.String[nameof(language)] = value; }
        }

        /// <summary>
        /// The whitelist is given as one string of characters; the property adds no validation of
        /// its own.
        /// </summary>
        [Description("Set character whitelist")]
        [DefaultValue(null)]
        public string whitelist
        {
            // The getter reads the "whitelist" entry.
            get { return Options.String[nameof(whitelist)]; }
            set { Options.String[nameof(whitelist)] = value; }
        }

        /// <summary>
        /// The blacklist is set the same way as the whitelist, but under its own separate key.
        /// </summary>
        [Description("Set character blacklist")]
        [DefaultValue(null)]
        public string blacklist
        {
            // The getter reads the "blacklist" entry from Options.String.
            get { return Options.String[nameof(blacklist)]; }
            set { Options.String[nameof(blacklist)] = value; }
        }
    }
}
