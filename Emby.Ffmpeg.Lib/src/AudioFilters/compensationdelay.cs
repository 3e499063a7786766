/*
 * Describes the compensationdelay audio filter: one planar-double input pin and one output pin,
 * timeline support enabled but no slice threading or commands, and six options given to
 * AudioFilterBase. The distance is split across three integer options (mm, cm, m). There are also
 * dry and wet doubles and an integer temperature. Each property indexes the inherited Options
 * store with the same key as its definition.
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
    public sealed class compensationdelay : AudioFilterBase
    {
        /// <summary>
        /// All six option definitions share these flags, so each is marked as a filtering audio
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "compensationdelay";
        private const string ConstDescription = "Audio Compensation Delay Line";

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

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// ConstTimeline is true while the other two switches are false, so the base constructor
        /// receives timeline support for this filter.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        // ---------------------------------------------------------------------
        public compensationdelay()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions) { }

        // ---------------------------------------------------------------------
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("mm", "set mm distance", 0, ConstFlags1, 0, 10),
            new OptionDefInt("cm", "set cm distance", 0, ConstFlags1, 0, 100),
            new OptionDefInt("m", "set meter distance", 0, ConstFlags1, 0, 100),
            new OptionDefDouble("dry", "set dry amount", 0.0, ConstFlags1, 0, 1),
            new OptionDefDouble("wet", "set wet amount", 1.0, ConstFlags1, 0, 1),
            new OptionDefInt("temp", "set temperature °C", 20, ConstFlags1, -50, 50)
        };

        // ---------------------------------------------------------------------

        [Description("Set mm distance")]
        [DefaultValue(0)]
        public int? mm
        {
            // mm is limited to 0 through 10, while cm and m each go up to 100. All three default
            // to 0, so a filter with no settings declares zero distance in every unit.
            get { return Options.Int["mm"]; }
            set { Options.Int["mm"] = value; }
        }

        [Description("Set cm distance")]
        [DefaultValue(0)]
        public int? cm
        {
            get { return Options.Int["cm"]; }
            set { Options.Int["cm"] = value; }
        }

        [Description("Set meter distance")]
        [DefaultValue(0)]
        public int? m
        {
            get { return Options.Int["m"]; }
            set { Options.Int["m"] = value; }
        }

        [Description("Set dry amount")]
        [DefaultValue(0)]
        public double? dry
        {
            // dry defaults to 0 and wet to 1, both within 0 to 1. With no settings, only the wet
            // amount is nonzero.
            get { return Options.Double["dry"]; }
            set { Options.Double["dry"] = value; }
        }

        [Description("Set wet amount")]
        [DefaultValue(1)]
        public double? wet
        {
            get { return Options.Double["wet"]; }
            set { Options.Double["wet"] = value; }
        }

        [Description("Set temperature °C")]
        [DefaultValue(20)]
        public int? temp
        {
            // temp is an integer in degrees Celsius, per its description, bounded from -50 to 50
            // with a default of 20.
            get { return Options.Int["temp"]; }
            set { Options.Int["temp"] = value; }
        }
    }
}
