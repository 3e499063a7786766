/*
 * Describes a sink filter keyed "sbuffersink" that buffers subtitle frames for the end of a filter
 * graph. It exposes a single option, subtitle_types. Its constructor passes the constant key,
 * description, capability flags, pin arrays and OptionDefinitions to SubtitleFilterBase.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    [Serializable]
    public sealed class sbuffersink : SubtitleFilterBase
    {
        #region enums


        #endregion enums

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.Subtitles;
        private const string ConstKey = "sbuffersink";
        private const string ConstDescription = "Buffer subtitle frames, and make them available to the end of the filter graph";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public sbuffersink()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Although typed as string, the value is stored and read through the Binary option
        /// collection rather than String, under the key "subtitle_types".
        /// </summary>
        [Description("Set the supported subtitle formats")]
        public string subtitle_types { get => Options.Binary["subtitle_types"]; set => Options.Binary["subtitle_types"] = value; }
    }
}
