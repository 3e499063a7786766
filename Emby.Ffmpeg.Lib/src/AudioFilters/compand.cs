/*
 * Describes the compand audio filter: a single planar double-precision input pin and output pin,
 * no slice threading, timeline or command support, and seven options passed to AudioFilterBase.
 * Three options (attacks, decays, points) are strings that are not parsed here. The other four are
 * bounded doubles. Each property maps to one entry of the inherited Options store, using the same
 * key string as in OptionDefinitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class compand : AudioFilterBase
    {
        /// <summary>
        /// All seven option definitions share these flags, so each is marked as a filtering audio
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "compand";
        private const string ConstDescription = "Compress or expand audio dynamic range";

        // INPUT
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] { SampleFormats.DBLP }),
        };

        // OUTPUT
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] { SampleFormats.DBLP }),
        };

        /// <summary>
        /// These are passed by position after the pins. All are false, so no slice threading,
        /// timeline or commands are declared.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        // ---------------------------------------------------------------------
        public compand()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions) { }

        // ---------------------------------------------------------------------
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("attacks", "set time over which increase of volume is determined", null, ConstFlags1),
            new OptionDefString("decays", "set time over which decrease of volume is determined", null, ConstFlags1),
            new OptionDefString("points", "set points of transfer function", null, ConstFlags1),
            new OptionDefDouble("soft-knee", "set soft-knee", 0.01, ConstFlags1, 0.01, 900),
            new OptionDefDouble("gain", "set output gain", 0.0, ConstFlags1, -900, 900),
            new OptionDefDouble("volume", "set initial volume", 0.0, ConstFlags1, -900, 0),
            new OptionDefDouble("delay", "set delay for samples before sending them to volume adjuster", 0, ConstFlags1,
                0, 20)
        };

        // ---------------------------------------------------------------------
        [Description("Set time over which increase of volume is determined")]
        [DefaultValue(null)]
        public string attacks
        {
            // attacks, decays and points default to null, both in their definitions and in the
            // DefaultValue attributes. This class does not check their contents.
            get { return Options.String["attacks"]; }
            set { Options.String["attacks"] = value; }
        }

        [Description("Set time over which decrease of volume is determined")]
        [DefaultValue(null)]
        public string decays
        {
            get { return Options.String["decays"]; }
            set { Options.String["decays"] = value; }
        }

        [Description("Set points of transfer function")]
        [DefaultValue(null)]
        public string points
        {
            get { return Options.String["points"]; }
            set { Options.String["points"] = value; }
        }

        [Description("Set soft-knee")]
        [DefaultValue(0.01)]
        public double? soft_knee
        {
            // The option key is soft-knee, with a hyphen, which is not a valid C# identifier. The
            // property is therefore named soft_knee but still indexes the store with the
            // hyphenated key. Renaming the key would detach the property from its definition,
            // which has range 0.01 to 900 and default 0.01.
            get { return Options.Double["soft-knee"]; }
            set { Options.Double["soft-knee"] = value; }
        }

        [Description("Set output gain")]
        [DefaultValue(0)]
        public double? gain
        {
            // gain is bounded from -900 to 900 with a default of 0, so negative and positive
            // values are both accepted.
            get { return Options.Double["gain"]; }
            set { Options.Double["gain"] = value; }
        }

        [Description("Set initial volume")]
        [DefaultValue(0)]
        public double? volume
        {
            // volume accepts only values from -900 up to 0, and its default sits at the top of
            // that range.
            get { return Options.Double["volume"]; }
            set { Options.Double["volume"] = value; }
        }

        [Description("Set delay for samples before sending them to volume adjuster")]
        [DefaultValue(0)]
        public double? delay
        {
            // delay is bounded from 0 to 20 with a default of 0. The DefaultValue attribute gives
            // that default as the integer 0, while the definition gives it as a double.
            get { return Options.Double["delay"]; }
            set { Options.Double["delay"] = value; }
        }
    }
}
