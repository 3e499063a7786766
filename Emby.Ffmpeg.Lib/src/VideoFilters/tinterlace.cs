/*
 * Describes the tinterlace filter, which builds interlaced output from successive frames, with a
 * single mode option exposed as the nested modeEnum. The mode property casts between modeEnum? and
 * int?, so the value lives in the inherited Options store as an integer under the key mode. What
 * gets stored is the enum's explicit number. Pins are empty, and slice threading, timeline and
 * commands are all off.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class tinterlace : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"tinterlace";
        private const string ConstDescription = @"Perform temporal field interlacing";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public tinterlace() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Casting an int? to modeEnum? does no range check, so a stored integer outside 0 to 7
        /// comes back as an unnamed enum value rather than causing a failure.
        /// </summary>
        [Description("Select interlace mode")]
        [DefaultValue(0)]
        public modeEnum? mode { get => (modeEnum?)Options.Int["mode"]; set => Options.Int["mode"] = (int?)value; }

        /// <summary>
        /// Members carry fixed integers from 0 to 7, and those numbers are what get stored, so
        /// renumbering a member changes the stored value for that mode.
        /// </summary>
        public enum modeEnum : int
        {
            [Description(@"Merge fields")]
            merge = 0,
            [Description(@"Drop even fields")]
            drop_even = 1,
            [Description(@"Drop odd fields")]
            drop_odd = 2,
            [Description(@"Pad alternate lines with black")]
            pad = 3,
            [Description(@"Interleave top and bottom fields")]
            interleave_top = 4,
            [Description(@"Interleave bottom and top fields")]
            interleave_bottom = 5,
            [Description(@"Interlace fields from two consecutive frames")]
            interlacex2 = 6,
            [Description(@"Merge fields keeping same frame rate")]
            mergex2 = 7,
        }
        #endregion
    }
}
