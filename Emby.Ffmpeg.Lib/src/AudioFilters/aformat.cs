/*
 * Describes FFmpeg's format-constraint audio filter, whose six string options each hold a
 * '|'-separated list of allowed sample formats, sample rates or channel layouts. The options come
 * in three pairs, each with a long name and a short one. Each property reads and writes the
 * Options store only under its own name via nameof. Both pins list all sample formats, and the
 * narrowing is expressed through the options.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [System.Serializable]
    public sealed class aformat : AudioFilterBase
    {
		/// <summary>
		/// Applied to every option, marking it as an audio parameter used for filtering.
		/// </summary>
		const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        const string ConstKey = "aformat";
        const string ConstDescription = "Convert the input audio to one of the specified formats";
		static readonly InputPin[] ConstInputs = new InputPin[]{new AudioInputPin("default", 0, AllSampleFormats)};
		static readonly OutputPin[] ConstOutputs = new OutputPin[]{new AudioOutputPin("default", 0, AllSampleFormats)};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public aformat() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each pair shares a description and a null default; for example, sample_fmts and f both
        /// take a list such as "s16|fltp".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("sample_fmts", "A '|'-separated list of sample formats.", null, ConstFlags1),
            new OptionDefString("f", "A '|'-separated list of sample formats.", null, ConstFlags1),
            new OptionDefString("sample_rates", "A '|'-separated list of sample rates.", null, ConstFlags1),
            new OptionDefString("r", "A '|'-separated list of sample rates.", null, ConstFlags1),
            new OptionDefString("channel_layouts", "A '|'-separated list of channel layouts.", null, ConstFlags1),
            new OptionDefString("cl", "A '|'-separated list of channel layouts.", null, ConstFlags1),
        };
        [Description("A '|'-separated list of sample formats.")]
        public string sample_fmts
        {
            get => Options.String[nameof(sample_fmts)];
            set => Options.String[nameof(sample_fmts)] = value;
        }

        /// <summary>
        /// Short counterpart of sample_fmts; it uses the key f, which is distinct from the
        /// sample_fmts key.
        /// </summary>
        [Description("A '|'-separated list of sample formats.")]
        public string f
        {
            get => Options.String[nameof(f)];
            set => Options.String[nameof(f)] = value;
        }

        [Description("A '|'-separated list of sample rates.")]
        public string sample_rates
        {
            get => Options.String[nameof(sample_rates)];
            set => Options.String[nameof(sample_rates)] = value;
        }

        /// <summary>
        /// Short counterpart of sample_rates, taking a list such as "44100|48000" under the key r.
        /// </summary>
        [Description("A '|'-separated list of sample rates.")]
        public string r
        {
            get => Options.String[nameof(r)];
            set => Options.String[nameof(r)] = value;
        }

        [Description("A '|'-separated list of channel layouts.")]
        public string channel_layouts
        {
            get => Options.String[nameof(channel_layouts)];
            set => Options.String[nameof(channel_layouts)] = value;
        }

        /// <summary>
        /// Short counterpart of channel_layouts, taking a list such as "stereo|mono" under the key
        /// cl.
        /// </summary>
        [Description("A '|'-separated list of channel layouts.")]
        public string cl
        {
            get => Options.String[nameof(cl)];
            set => Options.String[nameof(cl)] = value;
        }
    }
}
