/*
 * Describes a phase-shift audio filter in the same pattern: fixed metadata goes to
 * AudioFilterBase, and three typed properties bind to Options by key. Input and output both take
 * planar float or planar double samples on pin 0. Unlike the other two filters, this one enables
 * slice threading and timeline support.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class aphaseshift : AudioFilterBase
    {
        #region Constructors

        public aphaseshift()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Static Definitions

        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "aphaseshift";
        private const string ConstDescription = "Apply phase shifting to input audio";

        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] {SampleFormats.FLTP, SampleFormats.DBLP})
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] {SampleFormats.FLTP, SampleFormats.DBLP})
        };

        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// The casts fold to constants. Shift defaults to 0 within -1 to 1, level defaults to 1
        /// within 0 to 1, and order defaults to 8 within 1 to 16.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("shift", "set phase shift", (double)0.0, ConstFlags1, (double)-1.0, (double)1.0),
            new OptionDefDouble("level", "set output level", (double)1.0, ConstFlags1, (double)0.0, (double)1.0),
            new OptionDefInt("order", "set filter order", (int)8.0, ConstFlags1, (int)1.0, (int)16.0)
        };

        #endregion

        /// <summary>
        /// Null leaves the option unset; a set value is bounded by the definition to -1 through 1.
        /// </summary>
        [Description("Set phase shift")]
        [DefaultValue(0)]
        public double? shift
        {
            get => Options.Double["shift"];
            set => Options.Double["shift"] = value;
        }

        /// <summary>
        /// Output level is bounded 0 to 1, with 1 as the definition default.
        /// </summary>
        [Description("Set output level")]
        [DefaultValue(1)]
        public double? level
        {
            get => Options.Double["level"];
            set => Options.Double["level"] = value;
        }

        /// <summary>
        /// Stored through the Int indexer; the definition allows whole numbers from 1 to 16 and
        /// defaults to 8.
        /// </summary>
        [Description("Set filter order")]
        [DefaultValue(8)]
        public int? order
        {
            get => Options.Int["order"];
            set => Options.Int["order"] = value;
        }
    }
}
