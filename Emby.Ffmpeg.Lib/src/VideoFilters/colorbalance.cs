using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Typed wrapper for colorbalance. It is the only one of these three filters with slice
    /// threading enabled, and timeline support is on as in codecview.
    /// </summary>
    [Serializable]
    public sealed class colorbalance : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "colorbalance";
        private const string ConstDescription = "Adjust the color balance";
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Empty format lists, as in ciescope, so no pixel format is declared for either pin.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new ColorFormats[]
            {
            
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new ColorFormats[]
            {
            
            })
        };

        public colorbalance() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }



        /// <summary>
        /// Empty, so the nine adjustment keys and "pl" are reached only through the properties
        /// below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                
            };


        /// <summary>
        /// Keys are two letters, channel then range: r, g or b followed by s, m or h. That gives
        /// nine independent floats, all defaulting to 0.
        /// </summary>
        [Description("Set red shadows")]
        [DefaultValue(0)]
        public float? RedShadows
        {
            get => ((BaseOptions)Options).Float["rs"];
            set => ((BaseOptions)Options).Float["rs"] = value;
        }

        [Description("Set green shadows")]
        [DefaultValue(0)]
        public float? GreenShadows
        {
            get => ((BaseOptions)Options).Float["gs"];
            set => ((BaseOptions)Options).Float["gs"] = value;
        }

        [Description("Set blue shadows")]
        [DefaultValue(0)]
        public float? BlueShadows
        {
            get => ((BaseOptions)Options).Float["bs"];
            set => ((BaseOptions)Options).Float["bs"] = value;
        }



        [Description("Set red midtones")]
        [DefaultValue(0)]
        public float? RedMidtones
        {
            get => ((BaseOptions)Options).Float["rm"];
            set => ((BaseOptions)Options).Float["rm"] = value;
        }

        [Description("Set green midtones")]
        [DefaultValue(0)]
        public float? GreenMidtones
        {
            get => ((BaseOptions)Options).Float["gm"];
            set => ((BaseOptions)Options).Float["gm"] = value;
        }

        [Description("Set blue midtones")]
        [DefaultValue(0)]
        public float? BlueMidtones
        {
            get => ((BaseOptions)Options).Float["bm"];
            set => ((BaseOptions)Options).Float["bm"] = value;
        }



        [Description("Set red highlights")]
        [DefaultValue(0)]
        public float? RedHighlights
        {
            get => ((BaseOptions)Options).Float["rh"];
            set => ((BaseOptions)Options).Float["rh"] = value;
        }

        [Description("Set green highlights")]
        [DefaultValue(0)]
        public float? GreenHighlights
        {
            get => ((BaseOptions)Options).Float["gh"];
            set => ((BaseOptions)Options).Float["gh"] = value;
        }

        [Description("Set blue highlights")]
        [DefaultValue(0)]
        public float? BlueHighlights
        {
            get => ((BaseOptions)Options).Float["bh"];
            set => ((BaseOptions)Options).Float["bh"] = value;
        }



        /// <summary>
        /// Key "pl", default false.
        /// </summary>
        [Description("Preserve lightness")]
        [DefaultValue(false)]
        public bool? PreserveLightness
        {
            get => ((BaseOptions)Options).Bool["pl"];
            set => ((BaseOptions)Options).Bool["pl"] = value;
        }

    }
}
