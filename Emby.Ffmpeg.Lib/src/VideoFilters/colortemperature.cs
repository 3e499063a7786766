/*
 * Exposes the colortemperature video filter as a typed object. Three nullable float properties
 * read and write the inherited Options.Float store, and the constructor passes the filter's fixed
 * key, description, pins, capability flags and static OptionDefinitions to VideoFilterBase.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    #region

    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;

    #endregion

    [Serializable]
    public sealed class colortemperature : VideoFilterBase
    {
        #region Const Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "colortemperature";

        private const string ConstDescription = "Adjust color temperature of video";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Uses the same argument order as colorspace; the three bool constants are positional, so
        /// swapping two of them would still compile.
        /// </summary>
        public colortemperature()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The float is passed through unchanged, null included. DefaultValue(6500) is metadata
        /// only, and these accessors never apply it.
        /// </summary>
        [Description("Set the temperature in Kelvin")]
        [DefaultValue(6500)]
        public float? temperature
        {
            get
            {
                return this.Options.Float["temperature"];
            }

            set
            {
                this.Options.Float["temperature"] = value;
            }
        }

        /// <summary>
        /// Stored under the key "mix" rather than the property name, with no range check in this
        /// class.
        /// </summary>
        [Description("Set the mix with filtered output")]
        [DefaultValue(1)]
        public float? FilterMix
        {
            get
            {
                return this.Options.Float["mix"];
            }

            set
            {
                this.Options.Float["mix"] = value;
            }
        }

        /// <summary>
        /// Stored under the key "pl"; as with the other two properties, the value is neither
        /// converted nor clamped here.
        /// </summary>
        [Description("Set the amount of preserving lightness")]
        [DefaultValue(0)]
        public float? LightnessPreservation
        {
            get
            {
                return this.Options.Float["pl"];
            }

            set
            {
                this.Options.Float["pl"] = value;
            }
        }

        #endregion
    }


}
