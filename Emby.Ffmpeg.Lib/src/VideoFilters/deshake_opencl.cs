/*
 * Wraps the OpenCL feature-point stabilizer as a typed filter object. A static constructor builds
 * the option definitions once, before any instance exists. The instance constructor then passes
 * those definitions to VideoFilterBase together with one input pin and one output pin, each
 * limited to the opencl color format. Each public property maps to one of the six defined options,
 * with booleans in the Bool store and the two smoothing values in the Float store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class deshake_opencl : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private new const string ConstKey = "deshake_opencl";

        private new const string ConstDescription = "Feature-point based video stabilization filter";
        /// <summary>
        /// The single input pin is named "default" at index 0 and lists only ColorFormats.opencl,
        /// so frames must already be in that format to connect here.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[1]
        {
       new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.opencl })
        };

        /// <summary>
        /// The output mirrors the input, with one "default" pin at index 0 in opencl format, so the
        /// filter keeps frames in that format.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[1]
        {
       new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.opencl })
        };

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// C# runs this static constructor before the first instance is created. That is why
        /// OptionDefinitions is already filled when the instance constructor hands it to the base.
        /// </summary>
        static deshake_opencl()
        {
            OptionDefCollection definitions = new OptionDefCollection();
            // For each boolean definition, the bool default and the string beside it ("False" or
            // "True") spell the same value. Keep them in step when changing a default.
            definitions.Add(new OptionDefBool("tripod", "simulates a tripod by preventing any camera movement whatsoever from the original frame", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering));
            definitions.Add(new OptionDefBool("debug", "turn on additional debugging information", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering));
            definitions.Add(new OptionDefBool("adaptive_crop", "attempt to subtly crop borders to reduce mirrored content", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering));
            definitions.Add(new OptionDefBool("refine_features", "refine feature point locations at a sub-pixel level", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering));
            // Here the default is 0f and the trailing pair is 0f and 1f. The default sits at the
            // low end of that pair, and per the text it asks for an adaptive strength.
            definitions.Add(new OptionDefFloat("smooth_strength", "smoothing strength (0 attempts to adaptively determine optimal strength)", 0f, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0f, 1f));
            // The default of 2.0 lies between the trailing pair 0.1 and 10.0. The property's
            // DefaultValue(2) repeats it, so both need changing together.
            definitions.Add(new OptionDefFloat("smooth_window_multiplier", "multiplier for number of frames to buffer for motion data", 2.0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0.1, 10.0));
            OptionDefinitions = definitions;
        }


        /// <summary>
        /// The three false capability arguments match the ConstSliceThreading, ConstTimeline and
        /// ConstCommands constants, but are written as literals.
        /// </summary>
        public deshake_opencl()
           : base("deshake_opencl", "Feature-point based video stabilization filter", ConstInputs, ConstOutputs, sliceThreading: false, timeline: false, commands: false, OptionDefinitions)
        {
        }

        /// <summary>
        /// The tripod and debug properties both default to false in their definitions and
        /// attributes. A null from the getter means unset, not false.
        /// </summary>
        [Description("Simulates a tripod by preventing any camera movement whatsoever from the original frame")]
        [DefaultValue(false)]
        public bool? tripod
        {
            get
            {
                return Options.Bool["tripod"];
            }
            set
            {
                Options.Bool["tripod"] = value;
            }
        }

        [Description("Turn on additional debugging information")]
        [DefaultValue(false)]
        public bool? debug
        {
            get
            {
                return Options.Bool["debug"];
            }
            set
            {
                Options.Bool["debug"] = value;
            }
        }

        /// <summary>
        /// The adaptive_crop and refine_features properties default to true in both the definition
        /// and the attribute, so an explicit false is needed to turn them off.
        /// </summary>
        [Description("Attempt to subtly crop borders to reduce mirrored content")]
        [DefaultValue(true)]
        public bool? adaptive_crop
        {
            get
            {
                return Options.Bool["adaptive_crop"];
            }
            set
            {
                Options.Bool["adaptive_crop"] = value;
            }
        }

        [Description("Refine feature point locations at a sub-pixel level")]
        [DefaultValue(true)]
        public bool? refine_features
        {
            get
            {
                return Options.Bool["refine_features"];
            }
            set
            {
                Options.Bool["refine_features"] = value;
            }
        }

        /// <summary>
        /// The setter does not check the 0 to 1 pair given in the definition. It stores whatever
        /// float it receives, or null.
        /// </summary>
        [Description("Smoothing strength (0 attempts to adaptively determine optimal strength)")]
        [DefaultValue(0)]
        public float? smooth_strength
        {
            get
            {
                return Options.Float["smooth_strength"];
            }
            set
            {
                Options.Float["smooth_strength"] = value;
            }
        }

        /// <summary>
        /// This property stores a float while its definition's default is written as a double, 2.0.
        /// Values like 0.1 are held at float precision here.
        /// </summary>
        [Description("Multiplier for number of frames to buffer for motion data")]
        [DefaultValue(2)]
        public float? smooth_window_multiplier
        {
            get
            {
                return Options.Float["smooth_window_multiplier"];
            }
            set
            {
                Options.Float["smooth_window_multiplier"] = value;
            }
        }
    }
}
