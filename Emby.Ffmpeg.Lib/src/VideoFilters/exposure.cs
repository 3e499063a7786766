/*
 * Describes the exposure adjustment video filter, which accepts and produces planar 32-bit float
 * RGB frames, with or without alpha. It supports slice threading and timeline but not runtime
 * commands. The static constructor registers two float options, and instances hand that shared
 * collection to VideoFilterBase. The black property reads and writes its value through the base
 * Options store under the same key used in its definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class exposure : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = VideoParam | Filtering;
        private const string ConstKey = "exposure";
        private const string ConstDescription = "Adjust exposure of the video stream";

        /// <summary>
        /// The input and output pins list the same two float formats, gbrpf32 and gbrapf32.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, new ColorFormats[]{ColorFormats.gbrpf32, ColorFormats.gbrapf32})
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, new ColorFormats[]{ColorFormats.gbrpf32, ColorFormats.gbrapf32})
        };

        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        static exposure()
        {
            var options = new OptionDefCollection();
            // The correction option reuses ConstKey as its name, so the option is called
            // "exposure", the same as the filter; its range is -3 to 3 with default 0.
            options.Add(new OptionDefFloat(ConstKey, "set the exposure correction", 0, VideoParam | Filtering, -3, 3));
            // black ranges from -1 to 1 with default 0, matching the DefaultValue attribute on the
            // property.
            options.Add(new OptionDefFloat("black", "set the black level correction", 0, VideoParam | Filtering, -1, 1));
            OptionDefinitions = options;
        }

        public exposure() :
                base(
                    ConstKey,
                    ConstDescription,
                    ConstInputs,
                    ConstOutputs,
                    ConstSliceThreading,
                    ConstTimeline,
                    ConstCommands,
                    OptionDefinitions)
        {
        }

        [Description("Set the black level correction")]
        [DefaultValue(0)]
        public float? black
        {
            get { return Options.Float["black"]; }
            set { Options.Float["black"] = value; }
        }
    }
}
