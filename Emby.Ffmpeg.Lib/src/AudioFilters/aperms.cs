/*
 * Models the aperms filter, which sets read-only or writable permission on audio frames passing
 * through one input and one output of any sample format. Fixed metadata and the static option
 * table go to AudioFilterBase in the constructor. The Mode and Seed properties read and write the
 * inherited Options store under the keys "mode" and "seed". Timeline support is on, while slice
 * threading and commands are off.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class aperms : AudioFilterBase
    {
        #region Option Constants
        /// <summary>
        /// Unlike the other audio filters here, these flags also include VideoParam, so the options
        /// are tagged for both audio and video use.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        #endregion
        
        #region Filter Constants
        private const string ConstKey = "aperms";
        private const string ConstDescription = "Set permissions for the output audio frame";
        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new AudioInputPin("default", 0, AllSampleFormats),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new AudioOutputPin("default", 0, AllSampleFormats),
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        #endregion
        
        public aperms()
            : base(ConstKey,
                   ConstDescription,
                   ConstInputs,
                   ConstOutputs,
                   ConstSliceThreading,
                   ConstTimeline,
                   ConstCommands,
                   OptionDefinitions)
        {
        }
        
        #region Enums
         /// <summary>
         /// Values line up with the integers 0 to 4 in the mode table, because Mode converts by a
         /// plain cast. Setting ReadOnly stores 1, which the table calls "ro".
         /// </summary>
         public enum modeEnum
         {
            [Description("Do nothing")]
            none = 0,
            [Description("Set all output frames read-only")]
            ReadOnly = 1,
            [Description("Set all output frames writable")]
            Writable = 2,
            [Description("Switch permissions")]
            toggle = 3,
            [Description("Set permissions randomly")]
            random = 4,
         }
        #endregion
        
        #region Options
        /// <summary>
        /// Seed has a lower bound of -1, equal to its default, and null where the other definitions
        /// give a maximum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("mode", "select permissions mode", 0, ConstFlags1, 0, 4,
                null, new EnumValueCollection
            {
                { 0, "none",   "do nothing",             ConstFlags1 },
                { 1, "ro",     "set all output frames read-only", ConstFlags1 },
                { 2, "rw",     "set all output frames writable", ConstFlags1 },
                { 3, "toggle", "switch permissions",     ConstFlags1 },
                { 4, "random", "set permissions randomly", ConstFlags1 },
            }),
            new OptionDefInt64("seed", "set the seed for the random mode", -1, ConstFlags1, -1, null),
        };
        
        [Description("Select permissions mode")]
        [DefaultValue(0)]
        public modeEnum? Mode
        {
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// Stored through the Int64 collection, matching its OptionDefInt64 definition. The key
        /// must stay "seed" so that both refer to the same option.
        /// </summary>
        [Description("Set the seed for the random mode")]
        [DefaultValue(-1)]
        public long? Seed
        {
            get => Options.Int64["seed"];
            set => Options.Int64["seed"] = value;
        }
        #endregion
    }
}
