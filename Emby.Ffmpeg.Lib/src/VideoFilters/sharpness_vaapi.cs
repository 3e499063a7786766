/*
 * Describes the FFmpeg sharpness_vaapi video filter in the same shape as scale_vaapi: one video
 * input pin, one video output pin, and a static schema of three integer options. That schema is
 * passed to the base constructor and shared by all instances. Each property reads and writes the
 * base class's Options int store under the key that the matching definition uses.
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
    public sealed class sharpness_vaapi : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "sharpness_vaapi";
        private const string ConstDescription = "VAAPI VPP for sharpness";
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default")};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default")};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public sharpness_vaapi()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = CreateOptionDefinitions();

        private static OptionDefCollection CreateOptionDefinitions()
        {
            var definitions = new OptionDefCollection();
            // Default 44 lies within the range 0 to 64; the DefaultValue attribute on the property
            // repeats 44 and must change with it.
            definitions.Add(new OptionDefInt(nameof(sharpness), "sharpness level", 44, ConstFlags1, 0, 64));

            definitions.Add(new OptionDefInt(nameof(threads), "Allowed number of threads", 0, ConstFlags1, 0));

            definitions.Add(new OptionDefInt(nameof(extra_hw_frames),
                "Number of extra hardware frames to allocate for the user", -1, ConstFlags1, -1));

            return definitions;
        }

        [DefaultValue(44)]
        [Description("Sharpness level")]
        public int? sharpness
        {
            // The accessor passes the value through unchanged; the 0 to 64 range lives only in the
            // definition.
            get => Options.Int["sharpness"];
            set => Options.Int["sharpness"] = value;
        }

        [DefaultValue(0)]
        [Description("Allowed number of threads")]
        public int? threads
        {
            get => Options.Int["threads"];
            set => Options.Int["threads"] = value;
        }

        /// <summary>
        /// The default -1 is also the declared minimum, as in scale_vaapi.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Number of extra hardware frames to allocate for the user")]
        public int? extra_hw_frames
        {
            get => Options.Int["extra_hw_frames"];
            set => Options.Int["extra_hw_frames"] = value;
        }
    }
}
