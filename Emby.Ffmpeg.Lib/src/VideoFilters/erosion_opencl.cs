/*
 * Describes the OpenCL erosion video filter to the filter graph model. It has a fixed key and
 * description, one video input and one video output that both accept only opencl frames, and five
 * options. The static constructor builds the option definitions once for the type. Every instance
 * passes that shared collection to VideoFilterBase. The typed properties then read and write the
 * same option names through the base Options store, so each property must use exactly the key
 * string registered in its definition.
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
    public sealed class erosion_opencl : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = VideoParam | Filtering;
        private const string ConstKey = "erosion_opencl";
        private const string ConstDescription = "Apply erosion effect";

        /// <summary>
        /// A single default input pin at index 0, limited to the opencl format, so only frames in
        /// that format match this pin.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, new ColorFormats[]{ColorFormats.opencl})
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, new ColorFormats[]{ColorFormats.opencl})
        };

        /// <summary>
        /// No slice threading, timeline or runtime command support is declared; these three flags
        /// go straight to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Runs once before the type is first used, so OptionDefinitions is already filled before
        /// any instance constructor hands it to the base.
        /// </summary>
        static erosion_opencl()
        {
            var options = new OptionDefCollection();
            // Each threshold is a float from 0 to 65535 with its default at the top of the range;
            // threshold0 to threshold3 map to the first to fourth plane in order.
            options.Add(new OptionDefFloat("threshold0", "set threshold for 1st plane", 65535, VideoParam | Filtering, 0, 65535));
            options.Add(new OptionDefFloat("threshold1", "set threshold for 2nd plane", 65535, VideoParam | Filtering, 0, 65535));
            options.Add(new OptionDefFloat("threshold2", "set threshold for 3rd plane", 65535, VideoParam | Filtering, 0, 65535));
            options.Add(new OptionDefFloat("threshold3", "set threshold for 4th plane", 65535, VideoParam | Filtering, 0, 65535));
            // coordinates is an int from 0 to 255 with default 255, which is all eight low bits
            // set (0b11111111).
            options.Add(new OptionDefInt("coordinates", "set coordinates", 255, VideoParam | Filtering, 0, 255));
            OptionDefinitions = options;
        }

        public erosion_opencl() :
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

        /// <summary>
        /// The DefaultValue attributes repeat the defaults registered in the static constructor, so
        /// the two must be changed together; assigning null stores null under the same key.
        /// </summary>
        [Description("Set threshold for 1st plane")]
        [DefaultValue(65535)]
        public float? threshold0
        {
            get { return Options.Float["threshold0"]; }
            set { Options.Float["threshold0"] = value; }
        }

        [Description("Set threshold for 2nd plane")]
        [DefaultValue(65535)]
        public float? threshold1
        {
            get { return Options.Float["threshold1"]; }
            set { Options.Float["threshold1"] = value; }
        }

        [Description("Set threshold for 3rd plane")]
        [DefaultValue(65535)]
        public float? threshold2
        {
            get { return Options.Float["threshold2"]; }
            set { Options.Float["threshold2"] = value; }
        }

        [Description("Set threshold for 4th plane")]
        [DefaultValue(65535)]
        public float? threshold3
        {
            get { return Options.Float["threshold3"]; }
            set { Options.Float["threshold3"] = value; }
        }

        [Description("Set coordinates")]
        [DefaultValue(255)]
        public int? coordinates
        {
            get { return Options.Int["coordinates"]; }
            set { Options.Int["coordinates"] = value; }
        }
    }
}
