/*
 * Describes the dnn_detect filter: one rgb24 video input and output, all capability switches off,
 * and nine options. The options cover the backend, model and label files, model input and output
 * names, backend configuration, async inference and a confidence threshold. The table matches
 * dnn_classify's without the target option, and the pins use rgb24 instead of gbrpf32. The
 * constructor passes everything to VideoFilterBase. Each property then reads or writes the
 * inherited Options store under its nameof key, through the typed view that matches its
 * definition.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using Emby.Media.Model.Enums;

    /// <summary>
    /// Applies an object detection with deep neural networks to the input.
    /// <para>Options:</para>
    /// <para>dnn_backend: DNN backend (default 2).</para>
    /// <para>model: path to model file.</para>
    /// <para>input: input name of the model.</para>
    /// <para>output: output name of the model.</para>
    /// <para>backend_configs: backend configs.</para>
    /// <para>options: backend configs (deprecated, use backend_configs).</para>
    /// <para>async: use DNN async inference (ignored, use backend_configs='async=1'; default true).</para>
    /// <para>confidence: threshold of confidence (0 to 1, default 0.5).</para>
    /// <para>labels: path to labels file.</para>
    /// </summary>
    [Serializable]
    public sealed class dnn_detect : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Applied to all nine definitions; because it is const, it can be used inside the static
        /// option table regardless of field order.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "dnn_detect";

        private const string ConstDescription = "Apply DNN detect filter to the input";

        /// <summary>
        /// Accepts rgb24 only; the output pin lists the same single format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin(
                    "default",
                    0,
                    new ColorFormats[] { ColorFormats.rgb24 })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0, 
                    new ColorFormats[] { ColorFormats.rgb24 })
            };

        /// <summary>
        /// Passed positionally with the next two into the base constructor; their order matters
        /// because all three are bool.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Has no body: the configuration is carried entirely by the arguments to the base
        /// constructor.
        /// </summary>
        public dnn_detect()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        #endregion

        #region Properties

        #region Static Properties

        /// <summary>
        ///     Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                           {
                                                                               new OptionDefInt("dnn_backend", "DNN backend", 2, ConstFlags1, int.MinValue, int.MaxValue),
                                                                               new OptionDefString("model", "path to model file", string.Empty, ConstFlags1),
                                                                               new OptionDefString("input", "input name of the model", string.Empty, ConstFlags1),
                                                                               new OptionDefString("output", "output name of the model", string.Empty, ConstFlags1),
                                                                               new OptionDefString("backend_configs", "backend configs", string.Empty, ConstFlags1),
                                                                               new OptionDefString("options", "backend configs (deprecated, use backend_configs)", string.Empty, ConstFlags1),
                                                                               new OptionDefBool("async", "use DNN async inference (ignored, use backend_configs=\\'async=1\\')", 1, ConstFlags1),
                                                                               new OptionDefFloat("confidence", "threshold of confidence", 0.5f, ConstFlags1, 0, 1),
                                                                               new OptionDefString("labels", "path to labels file", string.Empty, ConstFlags1),
                                                                           };

        #endregion

        #region Configured Properties

        /// <summary>
        /// Accepts any int from int.MinValue to int.MaxValue, with default 2 matching
        /// DefaultValue(2).
        /// </summary>
        [Description("DNN backend")]
        [DefaultValue(2)]
        public int? dnn_backend
        {
            get
            {
                return this.Options.Int[nameof(dnn_backend)];
            }

            set
            {
                // The nullable value goes to the Int view as is.
                this.Options.Int[nameof(dnn_backend)] = value;
            }
        }
        
        /// <summary>
        /// Model file path; the definition default is string.Empty and no DefaultValue attribute is
        /// given.
        /// </summary>
        [Description("Path to model file")]
        public string model
        {
            get
            {
                return this.Options.String[nameof(model)];
            }

            set
            {
                this.Options.String[nameof(model)] = value;
            }
        }
        
        /// <summary>
        /// Model input name, kept verbatim.
        /// </summary>
        [Description("Input name of the model")]
        public string input
        {
            get
            {
                return this.Options.String[nameof(input)];
            }

            set
            {
                this.Options.String[nameof(input)] = value;
            }
        }
        
        /// <summary>
        /// Model output name, kept verbatim.
        /// </summary>
        [Description("Output name of the model")]
        public string output
        {
            get
            {
                return this.Options.String[nameof(output)];
            }

            set
            {
                this.Options.String[nameof(output)] = value;
            }
        }
        
        /// <summary>
        /// Free-form backend settings string; the async option's text points here for enabling
        /// async inference.
        /// </summary>
        [Description("Backend configs")]
        public string backend_configs
        {
            get
            {
                return this.Options.String[nameof(backend_configs)];
            }

            set
            {
                this.Options.String[nameof(backend_configs)] = value;
            }
        }
        
        /// <summary>
        /// A separate key from backend_configs, despite the shared description.
        /// </summary>
        [Description("Backend configs (deprecated, use backend_configs)")]
        public string options
        {
            get
            {
                return this.Options.String[nameof(options)];
            }

            set
            {
                this.Options.String[nameof(options)] = value;
            }
        }
        
        /// <summary>
        /// The Bool view matches OptionDefBool, whose integer default 1 corresponds to
        /// DefaultValue(true).
        /// </summary>
        [Description("Use DNN async inference (ignored, use backend_configs='async=1')")]
        [DefaultValue(true)]
        public bool? async
        {
            get
            {
                return this.Options.Bool[nameof(async)];
            }

            set
            {
                this.Options.Bool[nameof(async)] = value;
            }
        }
        
        /// <summary>
        /// Bounded 0 to 1 with default 0.5f; for example, 0.8 is stored as 0.8, and nothing here
        /// clamps values outside the bounds.
        /// </summary>
        [Description("Threshold of confidence")]
        [DefaultValue(0.5)]
        public float? confidence
        {
            get
            {
                return this.Options.Float[nameof(confidence)];
            }

            set
            {
                this.Options.Float[nameof(confidence)] = value;
            }
        }
        
        /// <summary>
        /// Last option in the table; the path is stored verbatim.
        /// </summary>
        [Description("Path to labels file")]
        public string labels
        {
            get
            {
                return this.Options.String[nameof(labels)];
            }

            set
            {
                this.Options.String[nameof(labels)] = value;
            }
        }

        #endregion
        #endregion
    }
}
