/*
 * Describes the "tremolo" audio filter: one DBL input and output pin, timeline support, no slice
 * threading or commands, and two double options built once in the static constructor. The
 * Frequency and Depth properties read and write each instance's options under the keys "f" and
 * "d".
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Apply tremolo effect
    /// </summary>
    [Serializable]
    public sealed class tremolo : AudioFilterBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = (Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering);
        private const string ConstKey = "tremolo";
        private const string ConstDescription = "Apply tremolo effect";
        /// <summary>
        /// Input and output both declare only DBL; vibrato has identical options but declares DBLP
        /// instead.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new Media.Model.Enums.SampleFormats[] { Media.Model.Enums.SampleFormats.DBL }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new Media.Model.Enums.SampleFormats[] { Media.Model.Enums.SampleFormats.DBL }) };
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// The static constructor has filled OptionDefinitions before this runs, so the base
        /// receives the full two-entry table.
        /// </summary>
        public tremolo() :
            base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }



        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        static tremolo()
        {
            // Neither option carries the Runtime flag that treble's options have. f spans 0.1 to
            // 20000 with a default of 5. d spans 0 to 1 with a default of 0.5, so the "percentage"
            // is a fraction and 0.5 means half.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefDouble("f", "set frequency in hertz", 5, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0.1, 20000),
                new OptionDefDouble("d", "set depth as percentage", 0.5, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 1),
            };
        }

        ///<summary>Set frequency in hertz</summary>
        [Description("Set frequency in hertz")]
        [DefaultValue(5)]
        public Double? Frequency
        {
            // Returns the stored "f" value; the setter does not enforce the 0.1 minimum or the
            // 20000 maximum.
            get { return Options.Double["f"]; }
            set { Options.Double["f"] = value; }
        }

        ///<summary>Set depth as percentage</summary>
        [Description("Set depth as percentage")]
        [DefaultValue(0.5)]
        public Double? Depth
        {
            // Depth = 0.25 stores 0.25 under "d"; this setter does not reject values outside 0 to
            // 1.
            get { return Options.Double["d"]; }
            set { Options.Double["d"] = value; }
        }
    }
}
