namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Pick one continuous section from the input, drop the rest.
    /// </summary>
    [Serializable]
    public sealed class strim
        : SubtitleFilterBase
    {
        private const string ConstKey = @"strim";
        private const string ConstDescription = @"Pick one continuous section from the input, drop the rest";
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Filtering;
        private static readonly InputPin[] ConstInputs = new[] { new SubtitleInputPin(@"default", 0, new SubtitleFormats[] {  }) };
        private static readonly OutputPin[] ConstOutputs = new[] { new SubtitleOutputPin(@"default", 0, new SubtitleFormats[] {  }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// Each time bound has two keys that share one description: start and starti, end and endi,
        /// duration and durationi. Each property below maps to one key. Durations have no min or
        /// max here. start_pts and end_pts default to long.MinValue, start_frame to -1 and
        /// end_frame to long.MaxValue, so each default sits at an edge of its range. Example: start
        /// = 5 s and end = 10 s pass frames from the one at 5 s up to, but not including, the first
        /// frame at 10 s, a 5 s section.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefDuration(@"start", @"Timestamp of the first frame that should be passed", null, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, null, null),
            new OptionDefDuration(@"starti", @"Timestamp of the first frame that should be passed", null, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, null, null),
            new OptionDefDuration(@"end", @"Timestamp of the first frame that should be dropped again", null, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, null, null),
            new OptionDefDuration(@"endi", @"Timestamp of the first frame that should be dropped again", null, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, null, null),
            new OptionDefInt64(@"start_pts", @"Timestamp of the first frame that should be  passed", long.MinValue, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, long.MinValue, long.MaxValue),
            new OptionDefInt64(@"end_pts", @"Timestamp of the first frame that should be dropped again", long.MinValue, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, long.MinValue, long.MaxValue),
            new OptionDefDuration(@"duration", @"Maximum duration of the output", 0, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, null, null),
            new OptionDefDuration(@"durationi", @"Maximum duration of the output", 0, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, null, null),
            new OptionDefInt64(@"start_frame", @"Number of the first frame that should be passed to the output", -1, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, -1, long.MaxValue),
            new OptionDefInt64(@"end_frame", @"Number of the first frame that should be dropped again", long.MaxValue, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, 0, long.MaxValue)
        };
    
        /// <summary>
        /// Pins and option definitions are shared static instances, and the constructor only hands
        /// them to the base.
        /// </summary>
        public strim()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets or sets timestamp of the first frame that should be passed.
        /// </summary>
        [Description("Timestamp of the first frame that should be passed")]
        public TimeSpan? start
        {
            // The key strings in these accessors repeat the definition names. Keep them equal when
            // either is renamed, or a property will address a different option.
            get => Options.Duration[@"start"];

            set => Options.Duration[@"start"] = value;
        }
    
        /// <summary>
        /// Gets or sets timestamp of the first frame that should be passed.
        /// </summary>
        [Description("Timestamp of the first frame that should be passed")]
        public TimeSpan? starti
        {
            get => Options.Duration[@"starti"];

            set => Options.Duration[@"starti"] = value;
        }
    
        /// <summary>
        /// Gets or sets timestamp of the first frame that should be dropped again.
        /// </summary>
        [Description("Timestamp of the first frame that should be dropped again")]
        public TimeSpan? end
        {
            get => Options.Duration[@"end"];

            set => Options.Duration[@"end"] = value;
        }
    
        /// <summary>
        /// Gets or sets timestamp of the first frame that should be dropped again.
        /// </summary>
        [Description("Timestamp of the first frame that should be dropped again")]
        public TimeSpan? endi
        {
            get => Options.Duration[@"endi"];

            set => Options.Duration[@"endi"] = value;
        }
    
        /// <summary>
        /// Gets or sets timestamp of the first frame that should be  passed.
        /// </summary>
        [Description("Timestamp of the first frame that should be  passed")]
        [DefaultValue(long.MinValue)]
        public long? start_pts
        {
            // The DefaultValue attribute repeats the long.MinValue default from the definition, so
            // keep the two equal.
            get => Options.Int64[@"start_pts"];

            set => Options.Int64[@"start_pts"] = value;
        }
    
        /// <summary>
        /// Gets or sets timestamp of the first frame that should be dropped again.
        /// </summary>
        [Description("Timestamp of the first frame that should be dropped again")]
        [DefaultValue(long.MinValue)]
        public long? end_pts
        {
            get => Options.Int64[@"end_pts"];

            set => Options.Int64[@"end_pts"] = value;
        }
    
        /// <summary>
        /// Gets or sets maximum duration of the output.
        /// </summary>
        [Description("Maximum duration of the output")]
        [DefaultValue(0)]
        public TimeSpan? duration
        {
            // Zero is the definition's default here, unlike start and end, which default to null.
            get => Options.Duration[@"duration"];

            set => Options.Duration[@"duration"] = value;
        }
    
        /// <summary>
        /// Gets or sets maximum duration of the output.
        /// </summary>
        [Description("Maximum duration of the output")]
        [DefaultValue(0)]
        public TimeSpan? durationi
        {
            get => Options.Duration[@"durationi"];

            set => Options.Duration[@"durationi"] = value;
        }
    
        /// <summary>
        /// Gets or sets number of the first frame that should be passed to the output.
        /// </summary>
        [Description("Number of the first frame that should be passed to the output")]
        [DefaultValue(-1)]
        public long? start_frame
        {
            // -1 is both the default and the lowest accepted value, while end_frame starts its
            // range at 0.
            get => Options.Int64[@"start_frame"];

            set => Options.Int64[@"start_frame"] = value;
        }
    
        /// <summary>
        /// Gets or sets number of the first frame that should be dropped again.
        /// </summary>
        [Description("Number of the first frame that should be dropped again")]
        [DefaultValue(long.MaxValue)]
        public long? end_frame
        {
            // The default, long.MaxValue, is also the top of the accepted range.
            get => Options.Int64[@"end_frame"];

            set => Options.Int64[@"end_frame"] = value;
        }

        }
}
