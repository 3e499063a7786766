/*
 * Wraps the anlms filter, which takes two planar-float audio streams and produces one, as a typed
 * filter object. Constant pin, threading, timeline and command settings plus the static option
 * table are passed to AudioFilterBase once, in the constructor. The properties then act as typed
 * views over the inherited Options store, each bound to one option key. Unlike the single-input
 * filters beside it, this one allows slice threading.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class anlms : AudioFilterBase
    {
        #region Option Constants
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        #endregion
        
        #region Filter Constants
        private const string ConstKey = "anlms";
        private const string ConstDescription = "Apply Normalized Least-Mean-Squares algorithm to first audio stream";
        /// <summary>
        /// Pin order matters: index 0 is the signal being filtered and index 1 is the desired
        /// reference. Both accept only FLTP, so both streams must arrive as planar float.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new AudioInputPin("input", 0, new SampleFormats[] { SampleFormats.FLTP }),
            new AudioInputPin("desired", 1, new SampleFormats[] { SampleFormats.FLTP }),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP }),
        };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        #endregion
        
        public anlms()
            : base(ConstKey,
                   ConstDescription,
                   ConstInputs,
                   ConstOutputs,
                   ConstSliceThreading,
                   ConstTimeline,
                   ConstCommands,
                   OptionDefinitions)
        {
        }
        
        #region Enums
         /// <summary>
         /// Member values must equal the integers in the out_mode EnumValueCollection, because the
         /// property casts the stored int straight to this enum. For example, a stored 3 reads back
         /// as Noise, which the table names "n".
         /// </summary>
         public enum out_modeEnum
         {
            [Description("Input")]
            Input = 0,
            [Description("Desired")]
            Desired = 1,
            [Description("Output")]
            Output = 2,
            [Description("Noise")]
            Noise = 3,
         }
        #endregion
        
        #region Options
        /// <summary>
        /// Bounds set by the definitions: order 1 to 32767, mu 0 to 2, eps and leakage 0 to 1, and
        /// out_mode 0 to 3 with a default of 2 (output).
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("order", "set the filter order", 256, ConstFlags1, 1, 32767),
            new OptionDefFloat("mu", "set the filter mu", 0.75, ConstFlags1, 0, 2),
            new OptionDefFloat("eps", "set the filter eps", 1, ConstFlags1, 0, 1),
            new OptionDefFloat("leakage", "set the filter leakage", 0, ConstFlags1, 0, 1),
            new OptionDefEnum("out_mode", "set output mode", 2, ConstFlags1, 0, 3,
                null, new EnumValueCollection
            {
                { 0, "i", "input",   ConstFlags1 },
                { 1, "d", "desired", ConstFlags1 },
                { 2, "o", "output",  ConstFlags1 },
                { 3, "n", "noise",   ConstFlags1 },
            }),
        };
        
        [Description("Set the filter order")]
        [DefaultValue(256)]
        public int? order
        {
            get => Options.Int["order"];
            set => Options.Int["order"] = value;
        }

        /// <summary>
        /// Exposes the "mu" option under a longer name. The key string, not the property name, is
        /// what reaches the option store.
        /// </summary>
        [Description("Set the filter mu")]
        [DefaultValue((double)0.75)]
        public float? StepSize
        {
            get => Options.Float["mu"];
            set => Options.Float["mu"] = value;
        }

        [Description("Set the filter eps")]
        [DefaultValue(1)]
        public float? Epsilon
        {
            get => Options.Float["eps"];
            set => Options.Float["eps"] = value;
        }

        [Description("Set the filter leakage")]
        [DefaultValue(0)]
        public float? leakage
        {
            get => Options.Float["leakage"];
            set => Options.Float["leakage"] = value;
        }

        [Description("Set output mode")]
        [DefaultValue(2)]
        public out_modeEnum? out_mode
        {
            get => (out_modeEnum?)Options.Int["out_mode"];
            set => Options.Int["out_mode"] = (int?)value;
        }
        #endregion
    }
}
