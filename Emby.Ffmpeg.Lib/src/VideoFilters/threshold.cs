/*
 * Wraps the ffmpeg "threshold" video filter, which takes four video streams and produces one. The
 * constructor passes the fixed key, description, pins, capability flags and the static option
 * definitions to VideoFilterBase. The single "planes" option is read and written through the base
 * Options store under the same key string as its definition.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class threshold : VideoFilterBase
    {
        #region Constants
        // ReSharper disable InconsistentNaming
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "threshold";
        private const string ConstDescription = "Threshold first video stream using other video streams";
        /// <summary>
        /// Each pin's index (0 to 3) equals its position in this array, so reordering the entries
        /// would pair names with the wrong indexes.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new ColorFormats[] { }), new VideoInputPin("threshold", 1, new ColorFormats[] { }), new VideoInputPin("min", 2, new ColorFormats[] { }), new VideoInputPin("max", 3, new ColorFormats[] { }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new ColorFormats[] { }) };
        /// <summary>
        /// Unlike telecine and thistogram, this filter reports slice threading and timeline
        /// support.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        // ReSharper restore InconsistentNaming
        #endregion

        public threshold() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The default 15 is binary 1111, a bitmask that selects all four planes. The allowed range
        /// is 0 to 15.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
#pragma warning disable 618
                new OptionDefInt("planes", "set planes to filter", 15, ConstFlags1, 0, 15),
#pragma warning restore 618
            };

        // ReSharper disable InconsistentNaming
        // ReSharper disable UnusedMember.Global
        #region Properties

        /// <summary>
        /// Set planes to filter
        /// </summary>
        ///<remarks>
        ///Default value: 15
        ///</remarks>
        [Description("Set planes to filter")]
        [DefaultValue(15)]
        public int? planes
        {
            // The key must match the "planes" definition above. Otherwise the property would
            // address an option the filter never defined.
            get => this.Options.Int["planes"];
            set => this.Options.Int["planes"] = value;
        }

        #endregion
        // ReSharper restore UnusedMember.Global
        // ReSharper restore InconsistentNaming
    }
}
