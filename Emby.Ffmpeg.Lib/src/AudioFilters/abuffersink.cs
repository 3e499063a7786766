/*
 * Describes the abuffersink audio filter to the model: a key, a description, one audio input pin
 * that takes every sample format, no output pins, and six option definitions. The constructor
 * hands these static values to AudioFilterBase. Each public property then reads or writes one
 * entry of the inherited Options store, indexed by the same name that the definition list uses.
 * Five options are binary or string values with no default, and one is a boolean that defaults to
 * false.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class abuffersink : AudioFilterBase
    {
        /// <summary>
        /// Every option of this filter carries both flags, which mark it as an audio parameter used
        /// during filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "abuffersink";
        private const string ConstDescription = "Buffer audio frames, and make them available to the end of the filter graph";

        private static readonly InputPin[] ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, AllSampleFormats)
            };

        /// <summary>
        /// Empty: the filter consumes audio and declares no pin that a further filter could connect
        /// to.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
            {
            };

        /// <summary>
        /// Slice threading, timeline support and runtime commands are all declared unsupported for
        /// this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

       /// <summary>
       /// Static, so every instance shares one definition set, and the same set is passed to the
       /// base constructor. The names here are the keys that the properties below index by, so
       /// renaming one side alone breaks the match.
       /// </summary>
       public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
       {
           new OptionDefBinary(
               "sample_fmts",
               "set the supported sample formats",
               null,
               ConstFlags1),
 
           new OptionDefBinary(
               "sample_rates",
               "set the supported sample rates",
               null,
               ConstFlags1),
 
           new OptionDefBinary(
               "channel_layouts",
               "set the supported channel layouts (deprecated, use ch_layouts)",
               null,
               ConstFlags1),
 
           new OptionDefBinary(
               "channel_counts",
               "set the supported channel counts (deprecated, use ch_layouts)",
               null,
               ConstFlags1),
 
           new OptionDefString(
               "ch_layouts",
               "set a '|'-separated list of supported channel layouts",
               null,
               ConstFlags1),
 
           new OptionDefBool(
               "all_channel_counts", "accept all channel counts",
               false,
               "False",
               ConstFlags1),
 
        };


        public abuffersink()
           : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


         
        [Description("Set the supported sample formats")]
        public string sample_fmts
        {
            // sample_fmts, sample_rates, channel_layouts and channel_counts go through the Binary
            // collection, matching their OptionDefBinary definitions, yet expose the value as a
            // plain string.
            get => Options.Binary["sample_fmts"];
            set => Options.Binary["sample_fmts"] = value;
        }

        [Description("Set the supported sample rates")]
        public string sample_rates
        {
            get => Options.Binary["sample_rates"];
            set => Options.Binary["sample_rates"] = value;
        }

        [Description("Set the supported channel layouts (deprecated, use ch_layouts)")]
        public string channel_layouts
        {
            get => Options.Binary["channel_layouts"];
            set => Options.Binary["channel_layouts"] = value;
        }

        [Description("Set the supported channel counts (deprecated, use ch_layouts)")]
        public string channel_counts
        {
            get => Options.Binary["channel_counts"];
            set => Options.Binary["channel_counts"] = value;
        }

        [Description("Set a '|'-separated list of supported channel layouts")]
        public string ch_layouts
        {
            // Uses the String collection because ch_layouts is defined as OptionDefString. The
            // value is a list of layouts joined by '|', for example "stereo|5.1".
            get => Options.String["ch_layouts"];
            set => Options.String["ch_layouts"] = value;
        }

        [Description("Accept all channel counts")]
        [DefaultValue(false)]
        public bool? all_channel_counts
        {
            get => Options.Bool["all_channel_counts"];
            set => Options.Bool["all_channel_counts"] = value;
        }
    }
}
