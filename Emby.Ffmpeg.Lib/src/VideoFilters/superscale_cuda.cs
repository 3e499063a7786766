/*
 * Describes the superscale_cuda resizer: one input pin and one output pin that both list only the
 * cuda format, plus three string options handed to the base class. The properties Width, Height
 * and format read and write the "w", "h" and "format" keys in Options.String. Two of the property
 * names therefore differ from their keys, and any rename has to keep the key strings intact.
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
    [Serializable]
    public sealed class superscale_cuda : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const String ConstKey = "superscale_cuda";
        private const String ConstDescription = "GPU accelerated video resizer";
        /// <summary>
        /// Both pins list cuda as the sole format, so frames are described as being in GPU memory
        /// on both sides.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.cuda }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.cuda }) };
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;
        public superscale_cuda()
            : base("superscale_cuda", "GPU accelerated video resizer", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions)
        {
        }
        /// <summary>
        /// All three options are strings with a null default, so width and height are kept as text
        /// rather than numbers; a value such as "1280" is stored exactly as given.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefString("w", "Output video width", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefString("h", "Output video height", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefString("format", "Output format", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
        };
        /// <summary>
        /// Maps to the key "w"; DefaultValue(null) matches the null default in the definition.
        /// </summary>
        [Description("Output video width")]
        [DefaultValue(null)]
        public String Width { get => Options.String["w"]; set => Options.String["w"] = value; }
        [Description("Output video height")]
        [DefaultValue(null)]
        public String Height { get => Options.String["h"]; set => Options.String["h"] = value; }
        [Description("Output format")]
        [DefaultValue(null)]
        public String format { get => Options.String["format"]; set => Options.String["format"] = value; }
    }
}
