/*
 * Describes the "virtualbass" audio filter: one DBLP input and output pin, timeline support, no
 * slice threading or commands, and two double options built once in the static constructor. The
 * cutoff and strength properties read and write each instance's options under keys that match
 * their property names.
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
    /// Audio Virtual Bass
    /// </summary>
    [Serializable]
    public sealed class virtualbass : AudioFilterBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = (Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering);
        private const string ConstKey = "virtualbass";
        private const string ConstDescription = "Audio Virtual Bass";
        /// <summary>
        /// Both pins accept only the DBLP format at index 0.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new Media.Model.Enums.SampleFormats[] { Media.Model.Enums.SampleFormats.DBLP }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new Media.Model.Enums.SampleFormats[] { Media.Model.Enums.SampleFormats.DBLP }) };
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// Instances share the static pins and OptionDefinitions, which the static constructor
        /// fills before this constructor runs.
        /// </summary>
        public virtualbass() :
            base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }



        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        static virtualbass()
        {
            // cutoff spans 100 to 500 with a default of 250, centred in its range. strength spans
            // 0.5 to 3 with a default of 3 at its maximum, so raising the default would also need
            // a larger upper limit. Neither option has the Runtime flag.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefDouble("cutoff", "set virtual bass cutoff", 250, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 100, 500),
                new OptionDefDouble("strength", "set virtual bass strength", 3, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0.5, 3),
            };
        }

        ///<summary>Set virtual bass cutoff</summary>
        [Description("Set virtual bass cutoff")]
        [DefaultValue(250)]
        public Double? cutoff
        {
            // Returns the stored "cutoff" value; this setter does not check the 100 to 500 range.
            get { return Options.Double["cutoff"]; }
            set { Options.Double["cutoff"] = value; }
        }

        ///<summary>Set virtual bass strength</summary>
        [Description("Set virtual bass strength")]
        [DefaultValue(3)]
        public Double? strength
        {
            // Setting strength to 0.5 stores the definition's minimum; lower values are not caught
            // by this setter.
            get { return Options.Double["strength"]; }
            set { Options.Double["strength"] = value; }
        }
    }
}
