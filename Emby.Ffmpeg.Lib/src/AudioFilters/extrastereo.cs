/*
 * Exposes the extrastereo audio filter with two nullable properties that read and write the
 * inherited Options store under the short keys "m" and "c". The static OptionDefinitions
 * collection declares those keys with their defaults and limits. The constructor passes that
 * collection to AudioFilterBase along with the filter key, description, float-sample pins and
 * capability flags.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Filter Name: extrastereo
    /// Description: Increase difference between stereo audio channels
    /// </summary>
    [Serializable]
    public sealed class extrastereo : AudioFilterBase
    {
        /// <summary>
        /// Flag set shared by both option definitions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        /// <summary>
        /// set the difference coefficient
        /// </summary>
        [Description("Set the difference coefficient")]
        [DefaultValue(2.5)]
        public float? DifferenceCoefficient
        {
            get
            {
                // Stored as a float under key "m"; the declared range is -10 to 10 with a default
                // of 2.5, so negative coefficients are permitted.
                return Options.Float["m"];
            }
            set
            {
                Options.Float["m"] = value;
            }
        }
        /// <summary>
        /// enable clipping
        /// </summary>
        [Description("Enable clipping")]
        [DefaultValue(true)]
        public bool? EnableClipping
        {
            get
            {
                // Stored under key "c", with a declared default of true.
                return Options.Bool["c"];
            }
            set
            {
                Options.Bool["c"] = value;
            }
        }
        private const string ConstKey = "extrastereo";
        private const string ConstDescription = "Increase difference between stereo audio channels";
        /// <summary>
        /// Both the input and output pins list only FLT samples.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, new[]
            {
                SampleFormats.FLT
            })
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", 0, new[]
            {
                SampleFormats.FLT
            })
        };
        /// <summary>
        /// Slice threading is off here, while timeline support is on and commands are off.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat("m", "set the difference coefficient", 2.5, ConstFlags1, -10.0, 10.0),
            new OptionDefBool("c", "enable clipping", true, "True", ConstFlags1)
        };
        /// <summary>
        /// Every instance starts with the same key, float pins, flags and two option definitions.
        /// </summary>
        public extrastereo() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { }
    }
}
