using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"maskedmerge","Name":"Merge first stream with second stream using third stream as mask"},{"DefaultValue":15,"Description":"Set planes","Key":"planes","Name":"planes","ValueType":"Int"}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Merge first stream with second stream using third stream as mask.
    /// </summary>
    [Serializable]
    public sealed class maskedmerge : VideoFilterBase
    {
        /// <summary>
        /// planes defaults to 15, binary 1111, one bit per plane, so all four planes are merged. A
        /// value of 3 would merge only the first two.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name and the key given to the base class, so it must match
        /// exactly.
        /// </summary>
        private const string ConstKey = "maskedmerge";
        /// <summary>
        /// Per the description, the third stream acts as the mask that decides how the first two
        /// are merged.
        /// </summary>
        private const string ConstDescription = "Merge first stream with second stream using third stream as mask";

        private static readonly InputPin[] ConstInputs = { new InputPin("base", MediaType.Video, false), new InputPin("overlay", MediaType.Video, false), new InputPin("mask", MediaType.Video, false) };
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support lets an enable expression restrict merging to chosen times.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// With commands off, the plane mask cannot change while running.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="maskedmerge"/> filter.
        /// </summary>
        public maskedmerge()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="maskedmerge"/> filter.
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
