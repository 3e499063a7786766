using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using MediaBrowser.Model.Entities;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Expose split FFmpeg filter from libavfilter.
    /// Filter description: Pass on the input to N video outputs.
    /// </summary>
    [Serializable]
    public sealed class split : VideoFilterBase
    {
        /// <summary>
        /// Flags given to the single 'outputs' option.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam
                        | Ffmpeg.Model.Enums.AvOptionFlags.AudioParam
                        | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        /// <summary>
        /// Name under which libavfilter looks up the filter; it has to match exactly.
        /// </summary>
        private const string ConstKey = "split";
        private const string ConstDescription = "Pass on the input to N video outputs";
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0,AllColorFormats)
        };
        /// <summary>
        /// The output pin has neither a name nor a stream type, because the number of outputs comes
        /// from the 'outputs' option rather than being fixed here.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new DynamicOutputPin(null, 0,(MediaStreamType?)null)
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// See definitions of all options' indexes
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Initializes the <see cref="split" /> class.
        /// </summary>
        static split()
        {
            OptionDefCollection options = new OptionDefCollection();
            // At least one output is required. The upper bound is Int32.MaxValue, so any count
            // from 1 up is accepted. The default of 2 gives two copies of the input.
            options.Add(new OptionDefInt(
                key: "outputs",
                description: "set number of outputs",
                defaultValue: 2,
                flags: ConstFlags1,
                min: 1,
                max: Int32.MaxValue));
            // Assigned after the option is added; all split instances share this collection.
            OptionDefinitions = options;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="split"/> filter.
        /// </summary>
        public split()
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
        /// Get or set the wrapped 'outputs' option of type <see cref="int"/>.
        /// </summary>
        [Description("Set number of outputs")]
        [DefaultValue(2)]
        public int? outputs { get => Options.Int["outputs"]; set => Options.Int["outputs"] = value; }

    }
}
