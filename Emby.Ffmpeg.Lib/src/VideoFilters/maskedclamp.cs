using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"maskedclamp","Name":"Clamp first stream with second stream and third stream"},{"DefaultValue":0,"Description":"Set undershoot","Key":"undershoot","Name":"undershoot","ValueType":"Int"},{"DefaultValue":0,"Description":"Set overshoot","Key":"overshoot","Name":"overshoot","ValueType":"Int"},{"DefaultValue":15,"Description":"Set planes","Key":"planes","Name":"planes","ValueType":"Int"}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Clamp first stream with second stream and third stream.
    /// </summary>
    [Serializable]
    public sealed class maskedclamp : VideoFilterBase
    {
        /// <summary>
        /// undershoot and overshoot default to 0. planes defaults to 15, binary 1111, one bit per
        /// plane, so all four planes are processed; a value of 1 would select only the first plane.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name, passed to the base class as the key.
        /// </summary>
        private const string ConstKey = "maskedclamp";
        /// <summary>
        /// The description names three streams: the first is clamped using the second and third.
        /// </summary>
        private const string ConstDescription = "Clamp first stream with second stream and third stream";

        private static readonly InputPin[] ConstInputs = { new InputPin("base", MediaType.Video, false), new InputPin("dark", MediaType.Video, false), new InputPin("bright", MediaType.Video, false) };
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        /// <summary>
        /// Slice threading lets FFmpeg divide each frame among threads.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support is on, so an enable expression can limit when clamping happens.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// With commands off, undershoot, overshoot and planes stay fixed while running.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="maskedclamp"/> filter.
        /// </summary>
        public maskedclamp()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="maskedclamp"/> filter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Sets the value of the undershoot option (Set undershoot).
        /// </summary>
        [Description("Set undershoot")]
        [DefaultValue(0)]
        public int? undershoot { get => Options.Int["undershoot"]; set => Options.Int["undershoot"] = value; }

        /// <summary>
        /// Sets the value of the overshoot option (Set overshoot).
        /// </summary>
        [Description("Set overshoot")]
        [DefaultValue(0)]
        public int? overshoot { get => Options.Int["overshoot"]; set => Options.Int["overshoot"] = value; }

        /// <summary>
        /// Sets the value of the planes option (Set planes).
        /// </summary>
        [Description("Set planes")]
        [DefaultValue(15)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }

    }

}
