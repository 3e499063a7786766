/*
 * Describes the "sobel_opencl" video filter. Its single input pin and single output pin accept
 * only OpenCL frames, and slice threading, timeline support and runtime commands are all off.
 * Three options, planes, scale and delta, are declared in the static table and exposed as typed
 * properties over the Options store by the same keys.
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
    // ReSharper disable once IdentifierTypo
    // ReSharper disable once InconsistentNaming
    [Serializable]
    public sealed class sobel_opencl : Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |  AvOptionFlags.VideoParam;
        private const string ConstKey = "sobel_opencl";
        private const string ConstDescription = "Apply sobel operator";
        /// <summary>
        /// Each pin takes a one-element format array, so opencl is the only format accepted on
        /// input and produced on output.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default", 0, new[] {ColorFormats.opencl})};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default", 0, new[] {ColorFormats.opencl})};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public sobel_opencl() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("planes", "set planes to filter", 0xf, ConstFlags1, 0, 0xf),
            new OptionDefFloat("scale", "set scale", 1, ConstFlags1, 0, 65535),
            new OptionDefFloat("delta", "set delta", 0, ConstFlags1, -65535, 65535)
        };


        [Description("Set planes to filter")]
        [DefaultValue(0xf)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }


        [Description("Set scale")]
        [DefaultValue(1)]
        // ReSharper disable once InconsistentNaming
        public float? scale { get => Options.Float["scale"]; set => Options.Float["scale"] = value; }


        [Description("Set delta")]
        [DefaultValue(0)]
        // ReSharper disable once InconsistentNaming
        public float? delta { get => Options.Float["delta"]; set => Options.Float["delta"] = value; }
    }
}
