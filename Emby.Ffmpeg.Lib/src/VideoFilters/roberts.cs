/*
 * Describes the roberts filter, which has one any-format input pin and one any-format output pin,
 * with slice threading and timeline on. The planes property reads and writes the Int store, and
 * scale and delta read and write the Float store, each by its own key. The option table passed to
 * the base is empty, so those keys are not defined in this class.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Apply roberts cross operator
    /// </summary>
    [Serializable]
    public sealed class roberts : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "roberts";
        private const string ConstDescription = "Apply roberts cross operator";
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats )
        };
        /// <summary>
        /// Slice threading and timeline are on here, while the OpenCL variant of this filter turns
        /// both off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public roberts()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The constructor hands this empty collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };
       
        /// <summary>
        /// Set planes to filter
        /// Min: 0
        /// Max: 15
        /// Default: 15
        /// </summary>
        [Description("Set planes to filter")]
        [DefaultValue(15)]
        public int? planes
        {
            get
            {
                // The value is stored as given, and null is stored as null. The summary gives a
                // range of 0 to 15 and a default of 15.
                return (Options.Int["planes"]);
            }
            set
            {
                Options.Int["planes"] = (value);
            }
        }
        
        /// <summary>
        /// Set scale
        /// Min: 0
        /// Max: 65535
        /// Default: 1
        /// </summary>
        [Description("Set scale")]
        [DefaultValue(1)]
        public float? scale
        {
            get
            {
                // scale goes through the Float store, so fractional values such as 0.5 keep their
                // fraction.
                return (Options.Float["scale"]);
            }
            set
            {
                Options.Float["scale"] = (value);
            }
        }
        
        /// <summary>
        /// Set delta
        /// Min: -65535
        /// Max: 65535
        /// Default: 0
        /// </summary>
        [Description("Set delta")]
        [DefaultValue(0)]
        public float? delta
        {
            get
            {
                // delta also uses the Float store and may be negative, down to -65535 according to
                // the summary.
                return (Options.Float["delta"]);
            }
            set
            {
                Options.Float["delta"] = (value);
            }
        }
    
    }
}
