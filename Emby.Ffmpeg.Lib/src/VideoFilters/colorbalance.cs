/*
 * Describes the colorbalance video filter. The constructor passes VideoFilterBase a constant key,
 * a description, a default input and output pin with empty format arrays, and its capability
 * switches. The properties form a three-by-three grid of red, green and blue adjustments for
 * shadows, midtones and highlights, plus a preserve-lightness switch. Each adjustment is a float
 * stored under a two-letter key, where the first letter names the color and the second the tonal
 * range.
 */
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
    [Serializable]
    public sealed class colorbalance : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "colorbalance";
        private const string ConstDescription = "Adjust the color balance";
        /// <summary>
        /// Slice threading and timeline support are on; runtime commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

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
        /// Built with no entries and passed to the constructor as this filter's option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                
            };


        /// <summary>
        /// Key rs is red shadows, and gs and bs follow the same pattern, so all nine keys are a
        /// color letter followed by s, m or h. Every adjustment defaults to 0.
        /// </summary>
        [Description("Set red shadows")]
        [DefaultValue(0)]
        public float? RedShadows
        {
            get => Options.Float["rs"];
            set => Options.Float["rs"] = value;
        }

        [Description("Set green shadows")]
        [DefaultValue(0)]
        public float? GreenShadows
        {
            get => Options.Float["gs"];
            set => Options.Float["gs"] = value;
        }

        [Description("Set blue shadows")]
        [DefaultValue(0)]
        public float? BlueShadows
        {
            get => Options.Float["bs"];
            set => Options.Float["bs"] = value;
        }



        /// <summary>
        /// Midtone keys end in m: rm, gm and bm.
        /// </summary>
        [Description("Set red midtones")]
        [DefaultValue(0)]
        public float? RedMidtones
        {
            get => Options.Float["rm"];
            set => Options.Float["rm"] = value;
        }

        [Description("Set green midtones")]
        [DefaultValue(0)]
        public float? GreenMidtones
        {
            get => Options.Float["gm"];
            set => Options.Float["gm"] = value;
        }

        [Description("Set blue midtones")]
        [DefaultValue(0)]
        public float? BlueMidtones
        {
            get => Options.Float["bm"];
            set => Options.Float["bm"] = value;
        }



        /// <summary>
        /// Highlight keys end in h: rh, gh and bh.
        /// </summary>
        [Description("Set red highlights")]
        [DefaultValue(0)]
        public float? RedHighlights
        {
            get => Options.Float["rh"];
            set => Options.Float["rh"] = value;
        }

        [Description("Set green highlights")]
        [DefaultValue(0)]
        public float? GreenHighlights
        {
            get => Options.Float["gh"];
            set => Options.Float["gh"] = value;
        }

        [Description("Set blue highlights")]
        [DefaultValue(0)]
        public float? BlueHighlights
        {
            get => Options.Float["bh"];
            set => Options.Float["bh"] = value;
        }



        /// <summary>
        /// Stored under "pl" in the Bool collection, unlike the nine float adjustments, and
        /// defaults to false.
        /// </summary>
        [Description("Preserve lightness")]
        [DefaultValue(false)]
        public bool? PreserveLightness
        {
            get => Options.Bool["pl"];
            set => Options.Bool["pl"] = value;
        }

    }
}
