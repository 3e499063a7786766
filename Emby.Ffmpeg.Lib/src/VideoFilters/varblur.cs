using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.Utilities;
using Emby.Ffmpeg.Model.Utilities;

// ReSharper disable All
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Apply Variable Blur filter
    /// </summary>
    [System.Serializable]
    public sealed class varblur : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Filter name as FFmpeg knows it. It must match exactly.
        /// </summary>
        private const string ConstKey = "varblur";
        private const string ConstDescription = "Apply Variable Blur filter";
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new InputPin(MediaType.Video)
            {
                Name = "default",
                FilterThreading = true,
                DynamicTimeline = false,
                DynamicProcessing = false
            },
            new InputPin(MediaType.Video) { Name = "radius", FilterThreading = true, DynamicTimeline = false, DynamicProcessing = false }
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new OutputPin(MediaType.Video)
            {
                Name = "default",
                SyncPoint = null
            }
        };

        /// <summary>
        /// Unlike vaguedenoiser, frames may be split across slice threads. There is timeline
        /// support, so the filter can be enabled by time. Runtime commands are not accepted.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="varblur"/> class.
        /// </summary>
        public varblur() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// ffmpeg "-help filter=varblur" -hide_banner -v quiet
        /// </summary>
        public static OptionDefCollection OptionDefinitions 
        { 
            // Built once and shared by every instance through the constructor. min_r tops out at
            // 254 and max_r starts at 1, so each range leaves room for a min_r below max_r. The
            // defaults 0 and 8 give blur radii from 0 to 8. planes takes one bit per plane: 15
            // (0b1111) covers all four, and 0 filters none.
            get;
        } =
            new OptionDefinitionBuilder()
                .PrivateOption(new IntOptionDef("min_r", "Set min blur radius", 0, ConstFlags1, null, "Value is in this range: 0-254", Range0x254))
                .PrivateOption(new IntOptionDef("max_r", "Set max blur radius", 8, ConstFlags1, null, "Value is in this range: 1-255", Range1x255))
                .PrivateOption(new IntOptionDef("planes", "Set planes to filter", 15, ConstFlags1, null, "Value is in this range: 0-15", Range0x15))
                .BuildOptions();

        /// <summary>
        /// Set min blur radius
        /// Default value: <b>0</b>
        /// Value is in this range: 0-254
        /// <summary>
        [DefaultValue(0)]
        [Description("Set min blur radius")]
        public int? min_r { get => Options.Int["min_r"]; set => Options.Int["min_r"] = (value); }

        /// <summary>
        /// Set max blur radius
        /// Default value: <b>8</b>
        /// Value is in this range: 1-255
        /// <summary>
        [DefaultValue(8)]
        [Description("Set max blur radius")]
        public int? max_r { get => Options.Int["max_r"]; set => Options.Int["max_r"] = (value); }

        /// <summary>
        /// Set planes to filter
        /// Default value: <b>15</b>
        /// Value is in this range: 0-15
        /// <summary>
        [DefaultValue(15)]
        [Description("Set planes to filter")]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = (value); }
    }
}
