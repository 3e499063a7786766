using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Expose ssim FFmpeg filter from libavfilter.
    /// Filter description: Calculate the SSIM between two video streams.
    /// </summary>
    [Serializable]
    public sealed class ssim : VideoFilterBase
    {
        /// <summary>
        /// Flags for both options, marking them video parameters used in filtering.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam
                        | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        private const string ConstKey = "ssim";
        private const string ConstDescription = "Calculate the SSIM between two video streams";
        /// <summary>
        /// Two video input pins (main at index 0, reference at index 1) and one default
        /// output pin at index 0, each taking every format in AllColorFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("main", 0,AllColorFormats),
            new VideoInputPin("reference", 1,AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0,AllColorFormats)
        };
        /// <summary>
        /// Slice threading is on for this filter; the flag goes to the base constructor unchanged.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// See definitions of all options' indexes
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Initializes the <see cref="ssim" /> class.
        /// </summary>
        static ssim()
        {
            // Built once per type; all ssim instances share the collection.
            OptionDefCollection options = new OptionDefCollection();
            // The default is null, so no stats file is set until the caller assigns one.
            options.Add(new OptionDefString(
                key: "stats_file",
                description: "Set file where to store per-frame difference information",
                defaultValue: null,
                flags: ConstFlags1));
            // 'f' has the same description as 'stats_file' but its own key; the properties below
            // read and write each key separately.
            options.Add(new OptionDefString(
                key: "f",
                description: "Set file where to store per-frame difference information",
                defaultValue: null,
                flags: ConstFlags1));
            // Set after both definitions are added.
            OptionDefinitions = options;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ssim"/> filter.
        /// </summary>
        public ssim()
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
        /// Get or set the wrapped 'stats_file' option of type <see cref="string"/>.
        /// </summary>
        [Description("Set file where to store per-frame difference information")]
        public string stats_file { get => Options.String["stats_file"]; set => Options.String["stats_file"] = value; }

        /// <summary>
        /// Get or set the wrapped 'f' option of type <see cref="string"/>.
        /// </summary>
        [Description("Set file where to store per-frame difference information")]
        public string f { get => Options.String["f"]; set => Options.String["f"] = value; }

    }
}
