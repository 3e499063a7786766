/*
 * Gives typed access to the detelecine filter's three options through the Int and String stores
 * inherited from VideoFilterBase. The first field choice is an enum held as an int, where two
 * aliases share each number. The pattern is a free-form string and the start frame is an int.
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
    [Serializable]
    public sealed class detelecine : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private new const string ConstKey = "detelecine";

        private new const string ConstDescription = "Apply an inverse telecine pattern";
        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The capability flags are passed as literal false values that match the three Const
        /// fields.
        /// </summary>
        public detelecine()
           : base("detelecine", "Apply an inverse telecine pattern", ConstInputs, ConstOutputs, sliceThreading: false, timeline: false, commands: false, OptionDefinitions)
        {
        }

        [Description("Select first field")]
        [DefaultValue(0)]
        public first_fieldEnum? first_field
        {
            get
            {
                int? value = Options.Int["first_field"];
                if (!value.HasValue)
                {
                    return null;
                }
                // Casting 0 gives a value equal to both top and t, so comparisons with either
                // succeed, and only 0 and 1 have names.
                return (first_fieldEnum)value.GetValueOrDefault();
            }

            set
            {
                Options.Int["first_field"] = (int?)value;
            }
        }

        /// <summary>
        /// The pattern is held in the String store without parsing or checking; DefaultValue(null)
        /// records that no pattern is set by default.
        /// </summary>
        [Description("Pattern that describe for how many fields a frame is to be displayed")]
        [DefaultValue(null)]
        public string pattern
        {
            get
            {
                return Options.String["pattern"];
            }
            set
            {
                Options.String["pattern"] = value;
            }
        }

        /// <summary>
        /// The start frame is an int offset into the pattern, and the setter accepts any int or
        /// null.
        /// </summary>
        [Description("Position of first frame with respect to the pattern if stream is cut")]
        [DefaultValue(0)]
        public int? start_frame
        {
            get
            {
                return Options.Int["start_frame"];
            }
            set
            {
                Options.Int["start_frame"] = value;
            }
        }

        /// <summary>
        /// The members top and t share the value 0, and bottom and b share 1. Because of this,
        /// Enum.ToString on a stored value may print either alias of the pair.
        /// </summary>
        public enum first_fieldEnum
        {

            [Description("Select top field first")]
            top = 0,

            [Description("Select top field first")]
            t = 0,

            [Description("Select bottom field first")]
            bottom = 1,

            [Description("Select bottom field first")]
            b = 1
        }
    }
}
