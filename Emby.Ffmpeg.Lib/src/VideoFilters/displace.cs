/*
 * Describes the displace filter: three yuv410p video inputs named default, texture and map, one
 * yuv410p output, timeline support switched on, and a single edge option. The constructor passes
 * these constants and the option table to VideoFilterBase. The edge property converts between the
 * nested edgeEnum and the integer kept in the inherited Options store.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using Emby.Media.Model.Enums;

    /// <summary>
    /// Displaces the pixels of the first input as indicated by the further inputs.
    /// <para>Options:</para>
    /// <para>edge: set edge mode for pixels that are out of range.</para>
    /// <para>Available values: blank, smear (default), wrap, mirror.</para>
    /// </summary>
    [Serializable]
    public sealed class displace : VideoFilterBase
    {
        #region Constants

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "displace";

        private const string ConstDescription = "Displace pixels";

        /// <summary>
        /// Pins are numbered 0, 1 and 2 in array order, and each accepts only yuv410p, the same
        /// format as the single output.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin(
                    "default",
                    0,
                    new ColorFormats[] { ColorFormats.yuv410p }),new VideoInputPin(
                    "texture",
                    1,
                    new ColorFormats[] { ColorFormats.yuv410p }),new VideoInputPin(
                    "map",
                    2,
                    new ColorFormats[] { ColorFormats.yuv410p })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0, 
                    new ColorFormats[] { ColorFormats.yuv410p })
            };

        private const bool ConstSliceThreading = false;

        /// <summary>
        /// Only the timeline switch is on; like the other two, it travels positionally to the base
        /// constructor.
        /// </summary>
        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        public displace()
            : base(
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

        #endregion

        #region Properties

        #region Static Properties

        /// <summary>
        ///     Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                           {
                                                                               new OptionDefEnum<edgeEnum>("edge", "set edge mode", (int)edgeEnum.smear, ConstFlags1, 0, 3),
                                                                           };

        #endregion

        #region Configured Properties

        /// <summary>
        /// The definition allows 0 to 3, exactly the four edgeEnum values, with default
        /// (int)edgeEnum.smear, which is 1 and so matches DefaultValue(1).
        /// </summary>
        [Description("Set edge mode")]
        [DefaultValue(1)]
        public edgeEnum? edge
        {
            get
            {
                // The stored integer is cast to the enum, and C# does not check that cast, so a
                // stored 7 would come back as an undefined edgeEnum value instead of failing.
                return (edgeEnum?)this.Options.Int[nameof(edge)];
            }

            set
            {
                // For example, setting edgeEnum.wrap stores 2, and setting null stores null.
                this.Options.Int[nameof(edge)] = (int?)value;
            }
        }
        
        #region Nested type: EdgeEnum

        /// <summary>
        /// Member numbers are the integers kept in the store and also set the bounds of the
        /// definition, so renumbering or adding a member means updating the 0..3 range and the
        /// default too.
        /// </summary>
        public enum edgeEnum
        {
            [Description("The blank value")]
            blank = 0, 

            [Description("The smear value")]
            smear = 1, 

            [Description("The wrap value")]
            wrap = 2, 

            [Description("The mirror value")]
            mirror = 3, 
        }

        #endregion

        #endregion
        #endregion
    }
}
