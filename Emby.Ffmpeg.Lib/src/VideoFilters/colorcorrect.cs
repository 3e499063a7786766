using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    ///     Adjust color white balance selectively for blacks and whites.
    /// </summary>
    [Serializable]
    public sealed class colorcorrect : VideoFilterBase
    {
        #region Nested...
        /// <summary>
        /// The analyze property stores this enum as an int, so order is the value sent: manual 0,
        /// average 1, minmax 2, median 3. The [DefaultValue(0)] on analyze means manual, so manual
        /// must stay first.
        /// </summary>
        public enum analyzeEnum
        {
            [Description("Manually set options")]
            manual,

            [Description("Use average pixels")]
            average,

            [Description("Use minmax pixels")]
            minmax,

            [Description("Use median pixels")]
            median
        }

        #endregion

        /// <summary>
        ///     AvOptionFlags flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filter;

        /// <summary>
        ///     Filter ffmpeg key
        /// </summary>
        private const string ConstKey = "colorcorrect";

        /// <summary>
        ///     Filter ffmpeg description
        /// </summary>
        private const string ConstDescription =
            "Adjust color white balance selectively for blacks and whites";

        /// <summary>
        ///     Defined filter inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoPin(MediaType.Video)
        };

        /// <summary>
        ///     Defined filter outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new VideoPin(MediaType.Video)
        };

        /// <summary>
        ///     filter supports slice threading
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        ///     Filter supports timeline
        /// </summary>
        private const bool ConstTimeline = true;

        /// <summary>
        ///     Filter supports commands
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// All instances share the static pin arrays and OptionDefinitions passed to the base.
        /// Commands are off, so options are not changed through runtime commands.
        /// </summary>
        public colorcorrect()
            : base(
                ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///     Gets the definitions for options supported by this component
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///     Set the red shadow spot. Allowed range is from -1.0 to 1.0.
        ///     Default value is 0. (<c>float</c>)
        /// </summary>
        [Description("Set the red shadow spot")]
        [DefaultValue(0)]
        public float? rl
        {
            // Spots exist only for red and blue, as shadow and highlight pairs, each from -1 to 1
            // with 0 as neutral. There is no green pair.
            get => Options.Float["rl"];
            set => Options.Float["rl"] = value;
        }

        /// <summary>
        ///     Set the blue shadow spot. Allowed range is from -1.0 to 1.0. Default value is 0.
        ///     (<c>float</c>)
        /// </summary>
        [Description("Set the blue shadow spot")]
        [DefaultValue(0)]
        public float? bl
        {
            get => Options.Float["bl"];
            set => Options.Float["bl"] = value;
        }

        /// <summary>
        ///     Set the red highlight spot. Allowed range is from -1.0 to 1.0. Default value is 0.
        ///     (<c>float</c>)
        /// </summary>
        [Description("Set the red highlight spot")]
        [DefaultValue(0)]
        public float? rh
        {
            get => Options.Float["rh"];
            set => Options.Float["rh"] = value;
        }

        /// <summary>
        ///     Set the blue highlight spot. Allowed range is from -1.0 to 1.0. Default value is 0.
        ///     (<c>float</c>)
        /// </summary>
        [Description("Set the blue highlight spot")]
        [DefaultValue(0)]
        public float? bh
        {
            get => Options.Float["bh"];
            set => Options.Float["bh"] = value;
        }

        /// <summary>
        ///     Set the amount of saturation. Allowed range is from -3.0 to 3.0. Default value is 1.
        ///     (<c>float</c>)
        /// </summary>
        [Description("Set the amount of saturation")]
        [DefaultValue(1)]
        public float? saturation
        {
            // The neutral value here is 1, not 0 as with the spot options, and the range is wider:
            // -3 to 3.
            get => Options.Float["saturation"];
            set => Options.Float["saturation"] = value;
        }

        /// <summary>
        ///     Set the analyze mode. [manual,average,minmax,median] default: manual
        /// </summary>
        [Description("Set the analyze mode")]
        [DefaultValue(0)]
        public analyzeEnum? analyze
        {
            // Except in manual mode, the enum descriptions say pixels are analysed, average,
            // minmax or median, in place of the set spot values. Any int casts to analyzeEnum
            // without a check.
            get => (analyzeEnum?)Options.Int["analyze"];
            set => Options.Int["analyze"] = (int?)value;
        }
    }
}
