/*
 * Describes the remap_opencl filter for a filter graph. The class passes a fixed key, a
 * description, three OpenCL-only inputs, one OpenCL output and its option table to
 * VideoFilterBase. Typed properties then read and write those options by key: interp converts
 * between interpEnum and the integer store, and fill passes a color string straight through.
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
    /// Remap pixels using OpenCL
    /// </summary>
    [Serializable]
    public sealed class remap_opencl : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "remap_opencl";
        private const string ConstDescription = "Remap pixels using OpenCL";
        /// <summary>
        /// The index follows pin order: source is 0, xmap is 1 and ymap is 2. Each input lists only
        /// the opencl format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("source", 0, new [] { ColorFormats.opencl }),
            new VideoInputPin("xmap", 1, new [] { ColorFormats.opencl }),
            new VideoInputPin("ymap", 2, new [] { ColorFormats.opencl })
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new [] { ColorFormats.opencl })
        };
        /// <summary>
        /// Slice threading, timeline and commands are all off for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The static OptionDefinitions is initialized before any instance constructor runs, so the
        /// base always receives the filled table and never null.
        /// </summary>
        public remap_opencl()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum("interp", "set interpolation method", 1, ConstFlags1, 0, 1, null, new EnumValueCollection
            {
                { 0, "near", null, ConstFlags1},
                { 1, "linear", null, ConstFlags1},
            }),
            new OptionDefColor("fill", "set the color of the unmapped pixels", null, ConstFlags1)
        };
        
        /// <summary>
        /// The member values 0 and 1 must match the integers in the interp definition, because the
        /// property casts between them directly.
        /// </summary>
        public enum interpEnum
        {
            [Description("The near value")]
            near = 0,
            [Description("The linear value")]
            linear = 1
        }

        /// <summary>
        /// Set interpolation method
        /// Default: 1
        /// </summary>
        [Description("Set interpolation method")]
        [DefaultValue(1)]
        public interpEnum? interp
        {
            get
            {
                // A missing value comes back as null and is passed on as null; it is not replaced
                // by the default of 1.
                var value = Options.Int["interp"];
                // The enum cast does not check membership, so a stored 3 would come back as
                // (interpEnum)3 rather than near or linear.
                return value.HasValue ? (interpEnum?)value.Value : null;
            }
            set
            {
                // Null is stored as null; otherwise near is stored as 0 and linear as 1.
                Options.Int["interp"] = (value.HasValue ? ((int)value.Value) : (null));
            }
        }
      
        /// <summary>
        /// Set the color of the unmapped pixels
        /// </summary>
        [Description("Set the color of the unmapped pixels")]
        [DefaultValue(null)]
        public string fill
        {
            get
            {
                // The color is kept as a plain string under the fill key and is not parsed or
                // checked here.
                return Options.Color["fill"];
            }
            set
            {
                Options.Color["fill"] = value;
            }
        }
    
    }
}
