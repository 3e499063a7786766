using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Expose splitcc FFmpeg filter from libavfilter.
    /// Filter description: Extract closed-caption (A53) data from video as subtitle stream.
    /// </summary>
    [Serializable]
    public sealed class splitcc : VideoFilterBase
    {
        /// <summary>
        /// These options are tagged as subtitle parameters rather than video ones, since they
        /// control how subtitle events are emitted.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.Subtitles
                        | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        /// <summary>
        /// Name under which libavfilter looks up the filter; it has to match exactly.
        /// </summary>
        private const string ConstKey = "splitcc";
        private const string ConstDescription = "Extract closed-caption (A53) data from video as subtitle stream";
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0,AllColorFormats)
        };
        /// <summary>
        /// There are two outputs: index 0 passes the video through, and index 1 carries the
        /// extracted captions as ASS subtitles. A chain that links the subtitle stream must use
        /// index 1.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("video_passthrough", 0,AllColorFormats), new SubtitleOutputPin("subtitles", 1,new SubtitleFormats[]
            {
                SubtitleFormats.Ass,
            })
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// See definitions of all options' indexes
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Initializes the <see cref="splitcc" /> class.
        /// </summary>
        static splitcc()
        {
            // Built once per type; every splitcc instance shares the resulting collection.
            OptionDefCollection options = new OptionDefCollection();
            options.Add(new OptionDefBool(
                key: "use_cc_styles",
                description: "Emit closed caption style header",
                defaultValue: false,
                defaultValueText: "False",
                flags: ConstFlags1));
            // Off by default. The latency and scatter options below describe how real-time events
            // are paced.
            options.Add(new OptionDefBool(
                key: "real_time",
                description: "emit subtitle events as they are decoded for real-time display",
                defaultValue: false,
                defaultValueText: "False",
                flags: ConstFlags1));
            // Sets the minimum gap between real-time events, from 0 to 500 ms. The default of 200
            // ms allows at most 1000 / 200 = 5 events per second.
            options.Add(new OptionDefInt(
                key: "real_time_latency_msec",
                description: "minimum elapsed time between emitting real-time subtitle events",
                defaultValue: 200,
                flags: ConstFlags1,
                min: 0,
                max: 500));
            // Spreads output events over the real_time_latency_msec window, which is 200 ms by
            // default.
            options.Add(new OptionDefBool(
                key: "scatter_realtime_output",
                description: "scatter output events to a duration of real_time_latency_msec",
                defaultValue: false,
                defaultValueText: "False",
                flags: ConstFlags1));
            // Stored as an int. Min -1 and max 1 cover exactly the three listed values: -1 auto, 0
            // first, 1 second. The default of -1 picks whichever field appears first.
            // data_fieldEnum uses the same numbers, and the data_field property casts between
            // them.
            options.Add(new OptionDefEnum(
                key: "data_field",
                description: "select data field",
                defaultValue: -1,
                flags: ConstFlags1,
                min: -1,
                max: 1,
                type: null,
                values: new EnumValueCollection
                {
                    { -1, "auto", "pick first one that appears", ConstFlags1},
                    { 0, "first", null, ConstFlags1},
                    { 1, "second", null, ConstFlags1},
                }));
            // Set only after all five definitions are added.
            OptionDefinitions = options;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="splitcc"/> filter.
        /// </summary>
        public splitcc()
            : base(
                  key: ConstKey,
                  description: ConstDescription,
                  inputs: ConstInputs,
                  outputs: ConstOutputs,
                  sliceThreading: ConstSliceThreading,
                  timeline: ConstTimeline,
                  commands: ConstCommands,
                  optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// List of select data field
        /// </summary>
        public enum data_fieldEnum
        {
            /// <summary>
            /// Pick first one that appears.
            /// </summary>
            [Description("Pick first one that appears")]
            auto = -1,
            /// <summary>
            /// The first value.
            /// </summary>
            [Description("The first value")]
            first = 0,
            /// <summary>
            /// The second value.
            /// </summary>
            [Description("The second value")]
            second = 1,
        }

        /// <summary>
        /// Get or set the wrapped 'use_cc_styles' option of type <see cref="bool"/>.
        /// </summary>
        [Description("Emit closed caption style header")]
        [DefaultValue(false)]
        public bool? use_cc_styles { get => Options.Bool["use_cc_styles"]; set => Options.Bool["use_cc_styles"] = value; }

        /// <summary>
        /// Get or set the wrapped 'real_time' option of type <see cref="bool"/>.
        /// </summary>
        [Description("Emit subtitle events as they are decoded for real-time display")]
        [DefaultValue(false)]
        public bool? real_time { get => Options.Bool["real_time"]; set => Options.Bool["real_time"] = value; }

        /// <summary>
        /// Get or set the wrapped 'real_time_latency_msec' option of type <see cref="int"/>.
        /// </summary>
        [Description("Minimum elapsed time between emitting real-time subtitle events")]
        [DefaultValue(200)]
        public int? real_time_latency_msec { get => Options.Int["real_time_latency_msec"]; set => Options.Int["real_time_latency_msec"] = value; }

        /// <summary>
        /// Get or set the wrapped 'scatter_realtime_output' option of type <see cref="bool"/>.
        /// </summary>
        [Description("Scatter output events to a duration of real_time_latency_msec")]
        [DefaultValue(false)]
        public bool? scatter_realtime_output { get => Options.Bool["scatter_realtime_output"]; set => Options.Bool["scatter_realtime_output"] = value; }

        /// <summary>
        /// Get or set the wrapped 'data_field' option of type <see cref="data_fieldEnum"/>.
        /// </summary>
        [Description("Select data field")]
        [DefaultValue(-1)]
        public data_fieldEnum? data_field { get => (data_fieldEnum?)Options.Int["data_field"]; set => Options.Int["data_field"] = (int?)value; }

    }
}
