/*
 * Describes the ffmpeg "blackframe" video filter, which flags frames where enough pixels fall
 * below a darkness threshold, to the shared filter model. Fixed metadata, pins and capability
 * flags are held in static members and handed to VideoFilterBase in one constructor call. Typed
 * nullable properties read and write the instance's option values by name, matching the
 * definitions in OptionDefinitions.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class blackframe : VideoFilterBase
    {
        #region Constructors

        /// <summary>
        /// Static members are initialised before any instance exists, so the base always receives
        /// fully built pin arrays and option definitions.
        /// </summary>
        public blackframe() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { 
        }

        #endregion

        #region Class Fields

        /// <summary>
        /// Only the "thresh" option uses this combination; the other two options set their flags
        /// inline.
        /// </summary>
        const AvOptionFlags ConstFlags1 =
                AvOptionFlags.Video |
                AvOptionFlags.Filter;

        const string ConstKey = "blackframe";

        const string ConstDescription = "Detect frames that are (almost) black";

        /// <summary>
        /// The single input pin is marked Optional, unlike the output pin.
        /// </summary>
        static readonly InputPin[] ConstInputs =
        {

            new InputPin(DefaultPinName, MediaTypes.Video).Optional()
        };

        static readonly OutputPin[] ConstOutputs =
        {

            new OutputPin(DefaultPinName, MediaTypes.Video)
        };

        const bool ConstSliceThreading = false;

        const bool ConstTimeline = false;

        const bool ConstCommands = false;

        #endregion Class Fields

        #region Class Properties

        /// <summary>
        /// The type passed here ties the definitions to this filter; each entry's name must equal
        /// its property name below, since the accessors look values up by nameof.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        = new OptionDefCollection(typeof(blackframe))
        {


            new IntOption("amount", 98)
            {
                // "amount" is a percentage, so 98 means at least 98% of pixels must be below the
                // threshold.
                AVClass = "blackframe",
                DefaultValueFormatted = "98",
                Description = "Percentage of the pixels that have to be below the threshold for the frame to be considered black",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 100D,
                MinVersion = 56029747U
            },


            new IntOption("threshold", 32)
            {
                AVClass = "blackframe",
                DefaultValueFormatted = "32",
                Description = "Threshold below which a pixel value is considered black",
                Flags = AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                Max = 255D,
                MinVersion = 56029747U
            },


            new IntOption("thresh", 32)
            {
                AVClass = "blackframe",
                DefaultValueFormatted = "32",
                Description = "Threshold below which a pixel value is considered black",
                Flags = ConstFlags1,
                Max = 255D,
                MinVersion = 302057472U
            }
        };

        #endregion

        #region Properties
        [DescriptionAttribute("Percentage of the pixels that have to be below the threshold for the frame to be considered black")]
        [DefaultValueAttribute(98)]
        public int? amount
        {
            // Renaming this property would change the lookup key and detach it from the "amount"
            // definition.
            get { return this.Options.Int[nameof(amount)]; }
            set { this.Options.Int[nameof(amount)] = value; }
        }


        [DescriptionAttribute("Threshold below which a pixel value is considered black")]
        [DefaultValueAttribute(32)]
        public int? threshold
        {
            // "threshold" and "thresh" share description, default and maximum, but differ in flags
            // and MinVersion.
            get { return this.Options.Int[nameof(threshold)]; }
            set { this.Options.Int[nameof(threshold)] = value; }
        }


        [DescriptionAttribute("Threshold below which a pixel value is considered black")]
        [DefaultValueAttribute(32)]
        public int? thresh
        {
            // Stored under its own key, so setting "thresh" does not change "threshold".
            get { return this.Options.Int[nameof(thresh)]; }
            set { this.Options.Int[nameof(thresh)] = value; }
        }
        #endregion

        #region Enums
        #endregion

    }
}
