/*
 * Describes the dnn_classify filter: one gbrpf32 video input and output, no slice threading,
 * timeline or commands, and ten options. The options cover the backend choice, model and label
 * files, model input and output names, backend configuration, async inference, a confidence
 * threshold and a target. The constructor hands the constants and the option table to
 * VideoFilterBase. Every property is a thin typed view on the inherited Options store keyed by
 * nameof. Each property name must therefore equal its definition name, and the store view it uses
 * (Int, String, Bool or Float) must match the definition type.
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
    /// Applies a classification with deep neural networks to the input.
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
    /// <para>target: which one to be classified.</para>
    /// </summary>
    [Serializable]
    public sealed class dnn_classify : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Applied to all ten definitions; as a const it does not depend on static field order.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "dnn_classify";

        private const string ConstDescription = "Apply DNN classify filter to the input";

        /// <summary>
        /// Single pin restricted to gbrpf32, the one format the output pin also lists.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin(
                    "default",
                    0,
                    new ColorFormats[] { ColorFormats.gbrpf32 })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0, 
                    new ColorFormats[] { ColorFormats.gbrpf32 })
            };

        /// <summary>
        /// All three capability switches are off; they go positionally to the base constructor,
        /// where swapped bools would still compile.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The base receives the static OptionDefinitions, which is initialised before the first
        /// instance because static initialisers run before instance constructors.
        /// </summary>
        public dnn_classify()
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
                                                                               new OptionDefString("target", "which one to be classified", string.Empty, ConstFlags1),
                                                                           };

        #endregion

        #region Configured Properties

        /// <summary>
        /// Plain integer option spanning the whole int range with default 2; it is not tied to an
        /// enum, so any integer is accepted here.
        /// </summary>
        [Description("DNN backend")]
        [DefaultValue(2)]
        public int? dnn_backend
        {
            get
            {
                // Read through the Int view to match the OptionDefInt definition.
                return this.Options.Int[nameof(dnn_backend)];
            }

            set
            {
                this.Options.Int[nameof(dnn_backend)] = value;
            }
        }
        
        /// <summary>
        /// Every string option in this filter defaults to string.Empty in its definition and
        /// carries no DefaultValue attribute.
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
                // The path is stored as given; nothing here checks that the file exists.
                this.Options.String[nameof(model)] = value;
            }
        }
        
        /// <summary>
        /// Names the model input and is stored verbatim, like the other string options.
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
        /// Counterpart of input, naming the model output, with the same String-view storage.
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
        /// Free-form backend configuration text; the async option's own description points here for
        /// async=1.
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
        /// Shares its description with backend_configs but is kept under its own key, options,
        /// separate from backend_configs.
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
        /// The definition's integer default 1 appears here as DefaultValue(true); the property uses
        /// the Bool view to match OptionDefBool.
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
        /// Bounded 0 to 1 with default 0.5f; DefaultValue(0.5) holds the same number as a double.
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
                // Stored as given, so a value such as 1.5 is not clamped by this setter.
                this.Options.Float[nameof(confidence)] = value;
            }
        }
        
        /// <summary>
        /// Labels file path, stored verbatim under the labels key.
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
        
        /// <summary>
        /// Free-text option with default string.Empty; only this filter's table includes it, as
        /// dnn_detect's table ends at labels.
        /// </summary>
        [Description("Which one to be classified")]
        public string target
        {
            get
            {
                return this.Options.String[nameof(target)];
            }

            set
            {
                this.Options.String[nameof(target)] = value;
            }
        }

        #endregion
        #endregion
    }
}
