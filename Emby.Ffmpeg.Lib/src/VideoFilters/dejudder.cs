/*
 * Describes the dejudder video filter with one integer option, cycle. A static constructor fills
 * one input pin and one output pin that take every color format, plus the option definition, and
 * each instance passes these shared objects to the base class. The cycle property keeps its value
 * in the instance Options under the name the definition uses.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// ffmpeg dejudder filter class
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class dejudder : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "dejudder";
        private const string ConstDescription = "Remove judder produced by pullup";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// No slice threading, timeline or command support is declared.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="dejudder"/> class.
        /// </summary>
        public dejudder()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the available option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Set the length of the cycle to use for dejuddering
        /// </summary>
        [Description("Set the length of the cycle to use for dejuddering")]
        [DefaultValue(4)]
        public int? cycle
        {
            // nameof keeps the stored key equal to the property name, which is the same key the
            // definition registers.
            get => Options.Int[nameof(cycle)];
            set => Options.Int[nameof(cycle)] = value;
        }
        
        /// <summary>
        /// Runs once before any instance exists, so ConstInputs, ConstOutputs and OptionDefinitions
        /// are set by the time the constructor forwards them.
        /// </summary>
        static dejudder()
        {
            ConstInputs = new InputPin[]
            {
                new VideoInputPin("default", 0, AllColorFormats)
            };
            ConstOutputs = new OutputPin[]
            {
                new VideoOutputPin("default", 0, AllColorFormats)
            };
            OptionDefCollection definitions = new OptionDefCollection();
            // The default of 4 agrees with the DefaultValue attribute, and the values 2 and 240
            // that follow the flags enclose that default.
            definitions.Add(new OptionDefInt(nameof(cycle), "set the length of the cycle to use for dejuddering", 4,
                ConstFlags1, 2, 240));
            OptionDefinitions = definitions;
        }
    }
}
