/*
 * Models the derain video filter as a typed option object; the filter uses a DNN model and chooses
 * between removing rain and removing haze. A static constructor builds one bgr24 input pin, one
 * bgr24 output pin and five option definitions, two enums and three strings, and every instance
 * shares these through the base constructor. Each property reads or writes the instance Options
 * under its own nameof key, matching the definition names. The two enum properties convert between
 * nullable int storage and their enum types.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// ffmpeg derain filter class
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class derain : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "derain";
        private const string ConstDescription = "Apply derain filter to the input";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Only timeline support is declared; slice threading and commands are off.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="derain"/> class.
        /// </summary>
        public derain()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the available option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Filter type(derain/dehaze)
        /// </summary>
        [Description("Filter type(derain/dehaze)")]
        [DefaultValue(0)]
        public filter_typeEnum? filter_type
        {
            get
            {
                var enumValue = Options.Int[nameof(filter_type)];
                // Null passes through as null; any other integer is cast without a check, so a
                // stored 2 would yield an unnamed filter_typeEnum value.
                return enumValue == null ? null : (filter_typeEnum?) enumValue;
            }
            // Casting to int? turns a null enum into a null int, derain into 0 and dehaze into 1.
            set => Options.Int[nameof(filter_type)] = (int?) value;
        }
        
        /// <summary>
        /// DNN backend
        /// </summary>
        [Description("DNN backend")]
        [DefaultValue(0)]
        public dnn_backendEnum? dnn_backend
        {
            get
            {
                var enumValue = Options.Int[nameof(dnn_backend)];
                // This uses the same null-preserving cast as filter_type; native, with value 0, is
                // the only named member.
                return enumValue == null ? null : (dnn_backendEnum?) enumValue;
            }
            set => Options.Int[nameof(dnn_backend)] = (int?) value;
        }
        
        /// <summary>
        /// Path to model file
        /// </summary>
        [Description("Path to model file")]
        public string model
        {
            // Unlike input and output, model carries no DefaultValue attribute, although its
            // definition also registers null as the default.
            get => Options.String[nameof(model)];
            set => Options.String[nameof(model)] = value;
        }
        
        /// <summary>
        /// Input name of the model
        /// </summary>
        [Description("Input name of the model")]
        [DefaultValue(null)]
        public string input
        {
            get => Options.String[nameof(input)];
            set => Options.String[nameof(input)] = value;
        }
        
        /// <summary>
        /// Output name of the model
        /// </summary>
        [Description("Output name of the model")]
        [DefaultValue(null)]
        public string output
        {
            get => Options.String[nameof(output)];
            set => Options.String[nameof(output)] = value;
        }
        
        /// <summary>
        /// Runs once before the first instance is built, so the pin arrays and OptionDefinitions
        /// exist when the constructor passes them to the base class.
        /// </summary>
        static derain()
        {
            // The input and output pins each list bgr24 as their single color format.
            ConstInputs = new InputPin[]
            {
                new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.bgr24 })
            };
            ConstOutputs = new OutputPin[]
            {
                new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.bgr24 })
            };
            OptionDefCollection definitions = new OptionDefCollection();
            // The default of 0 matches the DefaultValue attribute, and the values 0 and 1 after
            // the flags bracket the two listed values, derain and dehaze.
            definitions.Add(new OptionDefEnum(nameof(filter_type), "filter type(derain/dehaze)", 0, ConstFlags1, 0, 1, null, 
                new EnumValueCollection 
                { 
                    {0, nameof(filter_typeEnum.derain), "derain filter flag", ConstFlags1},
                    {1, nameof(filter_typeEnum.dehaze), "dehaze filter flag", ConstFlags1},
                }
            ));
            // This definition also spans 0 to 1 after the flags, although only native, with value
            // 0, is listed as a named value.
            definitions.Add(new OptionDefEnum(nameof(dnn_backend), "DNN backend", 0, ConstFlags1, 0, 1, null, 
                new EnumValueCollection 
                { 
                    {0, nameof(dnn_backendEnum.native), "native backend flag", ConstFlags1},
                }
            ));
            // The three string options share the same flags and register null as their default.
            definitions.Add(new OptionDefString(nameof(model), "path to model file", null, ConstFlags1));
            definitions.Add(new OptionDefString(nameof(input), "input name of the model", null, ConstFlags1));
            definitions.Add(new OptionDefString(nameof(output), "output name of the model", null, ConstFlags1));
            // OptionDefinitions is assigned last, so it is published only after all five
            // definitions have been added.
            OptionDefinitions = definitions;
        }
        
        /// <summary>
        /// ffmpeg derain filter_type enum
        /// </summary>
        public enum filter_typeEnum
        {
            /// <summary>
            /// derain filter flag
            /// </summary>
            [Description("Derain filter flag")]
            derain = 0,

            /// <summary>
            /// dehaze filter flag
            /// </summary>
            [Description("Dehaze filter flag")]
            dehaze = 1
        }

        /// <summary>
        /// ffmpeg derain dnn_backend enum
        /// </summary>
        public enum dnn_backendEnum
        {
            /// <summary>
            /// native backend flag
            /// </summary>
            [Description("Native backend flag")]
            native = 0
        }
    }
}
