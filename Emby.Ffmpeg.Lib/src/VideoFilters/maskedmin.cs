using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"maskedmin","Name":"Apply filtering with minimum difference of two streams"},{"DefaultValue":15,"Description":"Set planes","Key":"planes","Name":"planes","ValueType":"Int"}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Apply filtering with minimum difference of two streams.
    /// </summary>
    [Serializable]
    public sealed class maskedmin : VideoFilterBase
    {
        /// <summary>
        /// planes defaults to 15, binary 1111, one bit per plane, so all four planes are filtered.
        /// For example, 1 selects only the first plane.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name and the key given to the base class, so it must match
        /// exactly.
        /// </summary>
        private const string ConstKey = "maskedmin";
        /// <summary>
        /// Keep this text the same as the generator line and the class summary.
        /// </summary>
        private const string ConstDescription = "Apply filtering with minimum difference of two streams";

        private static readonly InputPin[] ConstInputs = { new InputPin("source", MediaType.Video, false), new InputPin("filter1", MediaType.Video, false), new InputPin("filter2", MediaType.Video, false) };
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support lets an enable expression switch the filter on only for chosen times.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// With commands off, the plane mask stays fixed once the graph is built.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="maskedmin"/> filter.
        /// </summary>
        public maskedmin()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="maskedmin"/> filter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Sets the value of the planes option (Set planes).
        /// </summary>
        [Description("Set planes")]
        [DefaultValue(15)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }

    }

}
