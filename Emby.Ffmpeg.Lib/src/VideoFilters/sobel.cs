/*
 * Describes the CPU sobel filter for the graph: one default video input and one default video
 * output, both declared with ColorFormats.Unknown, with slice threading and timeline on and
 * commands off. The constructor hands these constants and the static OptionDefinitions to
 * VideoFilterBase. Each property then reads or writes the matching key in the inherited Options
 * store, so a key string has to be the same in the property and in its definition.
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
    /// <summary>
    /// CPU edge-detection wrapper on Yuv1 frames, with slice threading and timeline support. Its
    /// options match sobel_opencl key for key.
    /// </summary>
    [Serializable]
    public sealed class sobel : Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |  AvOptionFlags.VideoParam;
        private const string ConstKey = "sobel";
        private const string ConstDescription = "Apply sobel operator";
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default", 0, ColorFormats.Unknown)};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default", 0, ColorFormats.Unknown)};
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public sobel() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        /// <summary>
        /// The trailing null passes no named items for any of the three options. scale is kept to
        /// 0..65535 and delta to -65535..65535.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("planes", "set planes to filter", 0xf, ConstFlags1, 0, 0xf, null),
            new OptionDefFloat("scale", "set scale", 1, ConstFlags1, 0, 65535, null),
            new OptionDefFloat("delta", "set delta", 0, ConstFlags1, -65535, 65535, null)
        };


        /// <summary>
        /// Bit mask of planes: 0xf sets all four low bits, and 0 selects none.
        /// </summary>
        [Description("Set planes to filter")]
        [DefaultValue(0xf)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }


        /// <summary>
        /// Maps to the float key scale. The attribute default 1 must stay equal to the default
        /// given in the definition.
        /// </summary>
        [Description("Set scale")]
        [DefaultValue(1)]
        // ReSharper disable once InconsistentNaming
        public float? scale { get => Options.Float["scale"]; set => Options.Float["scale"] = value; }


        /// <summary>
        /// Unlike scale, delta may be negative, and its default 0 matches the definition.
        /// </summary>
        [Description("Set delta")]
        [DefaultValue(0)]
        // ReSharper disable once InconsistentNaming
        public float? delta { get => Options.Float["delta"]; set => Options.Float["delta"] = value; }
    }
}
