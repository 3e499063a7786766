/*
 * Describes the roberts_opencl filter, which works only on opencl frames, with slice threading,
 * timeline and commands off. It has the same three options as roberts, but here they are defined
 * in the table with ranges and defaults and passed to the base. The properties read and write
 * those options in the store that matches each definition type: Int for planes, and Float for
 * scale and delta.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Apply roberts operator
    /// </summary>
    [Serializable]
    public sealed class roberts_opencl : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "roberts_opencl";
        private const string ConstDescription = "Apply roberts operator";
        /// <summary>
        /// The single input pin and the single output pin list only opencl.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new [] { ColorFormats.opencl })
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new [] { ColorFormats.opencl })
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public roberts_opencl()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// These defaults match the DefaultValue attributes on the properties: planes 15 within 0
        /// to 15, scale 1 within 0 to 65535, and delta 0 within -65535 to 65535.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefInt("planes", "set planes to filter", 15, ConstFlags1, 0, 15),
            new OptionDefFloat("scale", "set scale", 1, ConstFlags1, 0, 65535),
            new OptionDefFloat("delta", "set delta", 0, ConstFlags1, -65535, 65535)
        };
       
        /// <summary>
        /// Set planes to filter
        /// Min: 0
        /// Max: 15
        /// Default: 15
        /// </summary>
        [Description("Set planes to filter")]
        [DefaultValue(15)]
        public int? planes
        {
            get
            {
                // Null is stored as null, and no range check is done here apart from what the
                // definition declares.
                return (Options.Int["planes"]);
            }
            set
            {
                Options.Int["planes"] = (value);
            }
        }
        
        /// <summary>
        /// Set scale
        /// Min: 0
        /// Max: 65535
        /// Default: 1
        /// </summary>
        [Description("Set scale")]
        [DefaultValue(1)]
        public float? scale
        {
            get
            {
                // Reads the scale key from the Float store, matching its OptionDefFloat entry.
                return (Options.Float["scale"]);
            }
            set
            {
                Options.Float["scale"] = (value);
            }
        }
        
        /// <summary>
        /// Set delta
        /// Min: -65535
        /// Max: 65535
        /// Default: 0
        /// </summary>
        [Description("Set delta")]
        [DefaultValue(0)]
        public float? delta
        {
            get
            {
                // Reads the delta key from the Float store, matching its OptionDefFloat entry.
                return (Options.Float["delta"]);
            }
            set
            {
                Options.Float["delta"] = (value);
            }
        }
    
    }
}
