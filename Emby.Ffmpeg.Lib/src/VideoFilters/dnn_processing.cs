/*
 * Describes the dnn_processing filter: one video input and one output, each listing Rgb24, Bgr24
 * and Grayf32, all capability switches off, and seven options. The options cover the backend,
 * model path, model input and output names, backend configuration and async inference. The
 * constructor gives these to VideoFilterBase. Unlike in dnn_classify and dnn_detect, the backend
 * here is the nested dnn_backendEnum, stored as an integer and cast on each access. The other
 * properties read and write the inherited Options store directly under their nameof keys.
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
    using Emby.Ffmpeg.Model.Options.Definitions.EnumDefinitionTypes;
    using Emby.Ffmpeg.Model.Options.Property.Types;

    using Emby.Media.Model.Enums;

    /// <summary>
    /// Applies image processing with deep neural networks to the input.
    /// <para>Options:</para>
    /// <para>dnn_backend: DNN backend (native, default).</para>
    /// <para>model: path to model file.</para>
    /// <para>input: input name of the model.</para>
    /// <para>output: output name of the model.</para>
    /// <para>backend_configs: backend configs.</para>
    /// <para>options: backend configs (deprecated, use backend_configs).</para>
    /// <para>async: use DNN async inference (ignored, use backend_configs='async=1'; default true).</para>
    /// </summary>
    [Serializable]
    public sealed class dnn_processing : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Combines Video, rather than VideoParam, with Filtering, and is applied to all seven
        /// definitions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

        private const string ConstKey = "dnn_processing";

        private const string ConstDescription = "Apply DNN processing filter to the input";

        /// <summary>
        /// Three accepted formats, the same list as the output pin.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin(
                    "default",
                    0,
                    new ColorFormats[] { ColorFormats.Rgb24, ColorFormats.Bgr24, ColorFormats.Grayf32 })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0, 
                    new ColorFormats[] { ColorFormats.Rgb24, ColorFormats.Bgr24, ColorFormats.Grayf32 })
            };

        /// <summary>
        /// All three are off; they are passed positionally, so the three bools must stay in the
        /// base constructor's order.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The static OptionDefinitions is ready before this runs, because static initialisation
        /// precedes the first instance.
        /// </summary>
        public dnn_processing()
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
                                                                               new OptionDefEnum<dnn_backendEnum>("dnn_backend", "DNN backend", (int)dnn_backendEnum.native, ConstFlags1, 0, 0),
                                                                               new OptionDefString("model", "path to model file", string.Empty, ConstFlags1),
                                                                               new OptionDefString("input", "input name of the model", string.Empty, ConstFlags1),
                                                                               new OptionDefString("output", "output name of the model", string.Empty, ConstFlags1),
                                                                               new OptionDefString("backend_configs", "backend configs", string.Empty, ConstFlags1),
                                                                               new OptionDefString("options", "backend configs (deprecated, use backend_configs)", string.Empty, ConstFlags1),
                                                                               new OptionDefBool("async", "use DNN async inference (ignored, use backend_configs=\\'async=1\\')", 1, ConstFlags1),
                                                                           };

        #endregion

        #region Configured Properties

        /// <summary>
        /// The definition range is 0 to 0 with default (int)dnn_backendEnum.native, which is 0 and
        /// matches DefaultValue(0); native is the only value inside that range.
        /// </summary>
        [Description("DNN backend")]
        [DefaultValue(0)]
        public dnn_backendEnum? dnn_backend
        {
            get
            {
                // The integer is cast without a check, so a stored 3 would yield an undefined
                // dnn_backendEnum value.
                return (dnn_backendEnum?)this.Options.Int[nameof(dnn_backend)];
            }

            set
            {
                // For example, native stores 0, and null stores null.
                this.Options.Int[nameof(dnn_backend)] = (int?)value;
            }
        }
        
        /// <summary>
        /// Model path; default string.Empty and no DefaultValue attribute.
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
        /// Model input name, stored verbatim.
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
        /// Model output name, stored verbatim.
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
        /// Backend settings string, stored as given.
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
        /// Kept under its own key, options, independent of backend_configs.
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
        /// The integer default 1 in OptionDefBool corresponds to DefaultValue(true).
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

        #region Nested type: DnnBackendEnum

        /// <summary>
        /// Member values are the integers held in the store, so adding a member also requires
        /// widening the definition's 0..0 range.
        /// </summary>
        public enum dnn_backendEnum
        {
            [Description("Native backend flag")]
            native = 0, 
        }

        #endregion

        #endregion
        #endregion
    }
}
