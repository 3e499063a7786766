/*
 * Describes the removegrain filter: one input pin and one output pin, each accepting every color
 * format, with slice threading and timeline turned on. Four integer options, one per plane, are
 * declared with a range of 0 to 24 and a default of 0, and are exposed as nullable properties.
 * Each property uses the same key as its definition, so a renamed property or definition must keep
 * the two keys matching.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Remove grain
    /// </summary>
    [Serializable]
    public sealed class removegrain : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "removegrain";
        private const string ConstDescription = "Remove grain";
        /// <summary>
        /// AllColorFormats comes from the base class, so this pin accepts whatever formats that
        /// list holds.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats )
        };
        /// <summary>
        /// Slice threading and timeline are on, and the commands flag is off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// OptionDefinitions is filled by its static initializer before this constructor runs, so
        /// the base gets all four plane definitions.
        /// </summary>
        public removegrain()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// One mode per plane, 0 to 24; m0 to m3 read and write Options.Int directly by key.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefInt("m0", "Set mode for 1st plane", 0, ConstFlags1, 0, 24),
            new OptionDefInt("m1", "Set mode for 2nd plane", 0, ConstFlags1, 0, 24),
            new OptionDefInt("m2", "Set mode for 3rd plane", 0, ConstFlags1, 0, 24),
            new OptionDefInt("m3", "Set mode for 4th plane", 0, ConstFlags1, 0, 24)
        };
        
        /// <summary>
        /// Set mode for 1st plane
        /// Min: 0
        /// Max: 24
        /// Default: 0
        /// </summary>
        [Description("Set mode for 1st plane")]
        [DefaultValue(0)]
        public int? m0
        {
            get
            {
                // Null means no mode is set for this plane. The setter does no range check of its
                // own, and the 0 to 24 limit is given only by the definition.
                return (Options.Int["m0"]);
            }
            set
            {
                Options.Int["m0"] = (value);
            }
        }
        
        /// <summary>
        /// Set mode for 2nd plane
        /// Min: 0
        /// Max: 24
        /// Default: 0
        /// </summary>
        [Description("Set mode for 2nd plane")]
        [DefaultValue(0)]
        public int? m1
        {
            get
            {
                // Same pattern as m0, using the key of the second plane.
                return (Options.Int["m1"]);
            }
            set
            {
                Options.Int["m1"] = (value);
            }
        }
        
        /// <summary>
        /// Set mode for 3rd plane
        /// Min: 0
        /// Max: 24
        /// Default: 0
        /// </summary>
        [Description("Set mode for 3rd plane")]
        [DefaultValue(0)]
        public int? m2
        {
            get
            {
                // Same pattern as m0, using the key of the third plane.
                return (Options.Int["m2"]);
            }
            set
            {
                Options.Int["m2"] = (value);
            }
        }
        
        /// <summary>
        /// Set mode for 4th plane
        /// Min: 0
        /// Max: 24
        /// Default: 0
        /// </summary>
        [Description("Set mode for 4th plane")]
        [DefaultValue(0)]
        public int? m3
        {
            get
            {
                // Same pattern as m0, using the key of the fourth plane.
                return (Options.Int["m3"]);
            }
            set
            {
                Options.Int["m3"] = (value);
            }
        }
    
    }
}
