/*
 * Describes the "siti" video filter, which has one input pin and one output pin, both using
 * yuyv422. Slice threading, timeline support and runtime commands are all off. Its one option,
 * print_summary, is declared in the static table and read and written through a typed property by
 * the same key, so the property and the table entry must keep the same name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class siti : Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// The single option carries these flags, a combination of filtering and video-parameter
        /// flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |  AvOptionFlags.VideoParam;
        private const string ConstKey = "siti";
        private const string ConstDescription = "Calculate spatial information (SI) and temporal information (TI)";
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default", 0, ColorFormats.yuyv422)};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default", 0, ColorFormats.yuyv422)};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public siti() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("print_summary", "Print summary showing average values", 0, ConstFlags1)
        };


        [Description("Print summary showing average values")]
        [DefaultValue(false)]
        public bool? print_summary { get => Options.Bool["print_summary"]; set => Options.Bool["print_summary"] = value; }
    }
}
