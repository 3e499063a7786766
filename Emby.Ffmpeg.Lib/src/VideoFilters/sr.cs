using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Expose sr FFmpeg filter from libavfilter.
    /// Filter description: Apply DNN-based image super resolution to the input.
    /// </summary>
    [Serializable]
    public sealed class sr : VideoFilterBase
    {
        /// <summary>
        /// Every option below is tagged with these flags, marking it a video parameter that applies
        /// to filtering.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam
                        | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        /// <summary>
        /// Name under which libavfilter looks up the filter; it has to match the filter name
        /// exactly.
        /// </summary>
        private const string ConstKey = "sr";
        private const string ConstDescription = "Apply DNN-based image super resolution to the input";
        /// <summary>
        /// One default video pin at index 0 on each side, each accepting every format in
        /// AllColorFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0,AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0,AllColorFormats)
        };
        /// <summary>
        /// These go to the base constructor unchanged: no slice threading, no timeline editing and
        /// no runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// See definitions of all options' indexes
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Initializes the <see cref="sr" /> class.
        /// </summary>
        static sr()
        {
            // Runs once per type, before the first instance is built. If any Add throws, the type
            // fails to initialize and every later use of sr throws TypeInitializationException.
            OptionDefCollection options = new OptionDefCollection();
            // Stored as an int. The default 0 has to match dnn_backendEnum.native, because the
            // dnn_backend property casts between the two.
            options.Add(new OptionDefEnum(
                key: "dnn_backend",
                description: "DNN backend used for model execution",
                defaultValue: 0,
                flags: ConstFlags1,
                type: typeof(dnn_backendEnum),
                values: new EnumValueCollection
                {
                    { 0, "native", "Native backend flag" }
                }));
            // The allowed range is 2 to 4, so the default 2 is the smallest factor accepted.
            options.Add(new OptionDefInt(
                key: "scale_factor",
                description: "scale factor for SRCNN model",
                defaultValue: 2,
                flags: ConstFlags1,
                min: 2,
                max: 4));
            // The three string options default to null, so none of them has a value until the
            // caller assigns one.
            options.Add(new OptionDefString(
                key: "model",
                description: "path to model file specifying network architecture and its parameters",
                defaultValue: null,
                flags: ConstFlags1));
            options.Add(new OptionDefString(
                key: "input",
                description: "input name of the model",
                defaultValue: null,
                flags: ConstFlags1));
            options.Add(new OptionDefString(
                key: "output",
                description: "output name of the model",
                defaultValue: null,
                flags: ConstFlags1));
            // Assigned last, so the property is set only once all five definitions are added;
            // every sr instance shares this one collection.
            OptionDefinitions = options;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="sr"/> filter.
        /// </summary>
        public sr()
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
        /// List of DNN backend used for model execution
        /// </summary>
        public enum dnn_backendEnum
        {
            /// <summary>
            /// Native backend flag.
            /// </summary>
            [Description("Native backend flag")]
            native = 0,
        }

        /// <summary>
        /// Get or set the wrapped 'dnn_backend' option of type <see cref="dnn_backendEnum"/>.
        /// </summary>
        [Description("DNN backend used for model execution")]
        [DefaultValue(0)]
        public dnn_backendEnum? dnn_backend { get => (dnn_backendEnum?)Options.Int["dnn_backend"]; set => Options.Int["dnn_backend"] = (int?)value; }

        /// <summary>
        /// Get or set the wrapped 'scale_factor' option of type <see cref="int"/>.
        /// </summary>
        [Description("Scale factor for SRCNN model")]
        [DefaultValue(2)]
        public int? scale_factor { get => Options.Int["scale_factor"]; set => Options.Int["scale_factor"] = value; }

        /// <summary>
        /// Get or set the wrapped 'model' option of type <see cref="string"/>.
        /// </summary>
        [Description("Path to model file specifying network architecture and its parameters")]
        public string model { get => Options.String["model"]; set => Options.String["model"] = value; }

        /// <summary>
        /// Get or set the wrapped 'input' option of type <see cref="string"/>.
        /// </summary>
        [Description("Input name of the model")]
        [DefaultValue(null)]
        public string input { get => Options.String["input"]; set => Options.String["input"] = value; }

        /// <summary>
        /// Get or set the wrapped 'output' option of type <see cref="string"/>.
        /// </summary>
        [Description("Output name of the model")]
        [DefaultValue(null)]
        public string output { get => Options.String["output"]; set => Options.String["output"] = value; }

    }
}
