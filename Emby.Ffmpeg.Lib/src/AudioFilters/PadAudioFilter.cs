/*
 * Describes the apad audio filter as a typed object. Fixed filter metadata and a static option
 * table are passed to the AudioFilterBase constructor, and each public property reads or writes
 * one named entry of the inherited Options store. The filter has one audio input and one audio
 * output, both accepting every sample format. It supports timeline use but has no slice threading
 * or runtime commands. The key strings used by the properties must match the keys in
 * OptionDefinitions exactly.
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
    public sealed class PadAudioFilter : AudioFilterBase
    {
        #region Option Constants
        /// <summary>
        /// Shared by every option below, marking each one as an audio parameter used for filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        #endregion
        
        #region Filter Constants
        private const string ConstKey = "apad";
        private const string ConstDescription = "Pad audio with silence";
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
        
        public PadAudioFilter()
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
        
        #region Options
        /// <summary>
        /// Static, so one table serves all instances and can be passed to the base constructor
        /// before any instance exists. The integer options are bounded below at 0 or -1 and above
        /// at their type's maximum. This makes -1, the default, a legal value for both pad_len and
        /// whole_len.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("packet_size", "set silence packet size", 4096, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt64("pad_len", "set number of samples of silence to add", -1, ConstFlags1, -1, long.MaxValue),
            new OptionDefInt64("whole_len", "set minimum target number of samples in the audio stream", -1, ConstFlags1, -1, long.MaxValue),
            new OptionDefDuration("pad_dur", "set duration of silence to add", -0.000001, ConstFlags1),
            new OptionDefDuration("whole_dur", "set minimum target duration in the audio stream", -0.000001, ConstFlags1),
        };
        
        [Description("Set silence packet size")]
        [DefaultValue(4096)]
        public int? packet_size
        {
            get => Options.Int["packet_size"];
            set => Options.Int["packet_size"] = value;
        }

        [Description("Set number of samples of silence to add")]
        [DefaultValue(-1)]
        public long? pad_len
        {
            get => Options.Int64["pad_len"];
            set => Options.Int64["pad_len"] = value;
        }

        [Description("Set minimum target number of samples in the audio stream")]
        [DefaultValue(-1)]
        public long? whole_len
        {
            get => Options.Int64["whole_len"];
            set => Options.Int64["whole_len"] = value;
        }

        /// <summary>
        /// Maps to the "pad_dur" key despite its property name. The default of -1e-06 here matches
        /// the -0.000001 given in the definition table.
        /// </summary>
        [Description("Set duration of silence to add")]
        [DefaultValue(-1e-06)]
        public TimeSpan? PadDuration
        {
            get => Options.Duration["pad_dur"];
            set => Options.Duration["pad_dur"] = value;
        }

        [Description("Set minimum target duration in the audio stream")]
        [DefaultValue(-1e-06)]
        public TimeSpan? whole_dur
        {
            get => Options.Duration["whole_dur"];
            set => Options.Duration["whole_dur"] = value;
        }
        #endregion
    }
}
