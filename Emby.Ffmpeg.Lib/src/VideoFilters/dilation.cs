/*
 * Exposes the dilation filter's options as nullable properties that read and write the base
 * Options store under each option's own name, with null meaning the option is unset. The
 * constructor hands VideoFilterBase the fixed name, description, static pins, capability flags and
 * the static OptionDefinitions, which every instance shares. Each property is a plain pass-through
 * with no validation.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Typed wrapper for "dilation". Supports slice threading and timeline, but not commands.
    /// </summary>
    [Serializable]
    public sealed class dilation : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Hides the base constant of the same name. The constructor passes the same literal, so
        /// the two must change together.
        /// </summary>
        private new const string ConstKey = "dilation";

        private new const string ConstDescription = "Apply dilation effect";
        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// The constructor repeats these flags as literals (true, true, false), so a change here
        /// must be made there too.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        public dilation()
           : base("dilation", "Apply dilation effect", ConstInputs, ConstOutputs, sliceThreading: true, timeline: true, commands: false, OptionDefinitions)
        {
        }

        /// <summary>
        /// Integer option with default 255 (0xFF).
        /// </summary>
        [Description("Set coordinates")]
        [DefaultValue(255)]
        public int? coordinates
        {
            get
            {
                // DefaultValue is only metadata. An unset coordinates reads back as null, not 255.
                return Options.Int["coordinates"];
            }
            set
            {
                // Assigning null clears the option instead of storing 0.
                Options.Int["coordinates"] = value;
            }
        }

        /// <summary>
        /// Threshold for plane 0. The default 65535 is the largest 16-bit unsigned value. The three
        /// properties that follow do the same for planes 1 to 3.
        /// </summary>
        [Description("Set threshold for 1st plane")]
        [DefaultValue(65535)]
        public int? threshold0
        {
            get
            {
                // Getter and setter must use the same key string, or a written value would never
                // be read back.
                return Options.Int["threshold0"];
            }
            set
            {
                Options.Int["threshold0"] = value;
            }
        }

        [Description("Set threshold for 2nd plane")]
        [DefaultValue(65535)]
        public int? threshold1
        {
            get
            {
                return Options.Int["threshold1"];
            }
            set
            {
                Options.Int["threshold1"] = value;
            }
        }

        [Description("Set threshold for 3rd plane")]
        [DefaultValue(65535)]
        public int? threshold2
        {
            get
            {
                return Options.Int["threshold2"];
            }
            set
            {
                Options.Int["threshold2"] = value;
            }
        }

        [Description("Set threshold for 4th plane")]
        [DefaultValue(65535)]
        public int? threshold3
        {
            get
            {
                // No range check is done here, so a value above 65535 or below 0 is stored as
                // given.
                return Options.Int["threshold3"];
            }
            set
            {
                Options.Int["threshold3"] = value;
            }
        }
    }
}
