using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// The asplit Filter (Pass on the audio input to N audio outputs).
    /// <para>this filter doesn't supports slice threading and post initialization</para>
    /// </summary> 
    [Serializable]
    public sealed class asplit
        : AudioFilterBase
    {
        // are private
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "asplit";
        private const string ConstDescription = "Pass on the audio input to N audio outputs";
        /// <summary>
        /// Any sample format is accepted on the input, unlike the two statistics filters, which
        /// take only Flt.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats) };
        /// <summary>
        /// One unnamed dynamic output stands for all outputs, because their count comes from the
        /// outputs option rather than from a fixed pin list.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new DynamicOutputPin(null, 0) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="asplit"/> class.
        /// </summary>
        public asplit()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
                  new OptionDefInt( "outputs","set number of outputs",2,ConstFlags1,1,Int32.MaxValue)
        };

        #region Option Properties

        /// <summary>
        /// Gets or sets the value of outputs.
        /// <para>set number of outputs</para>
        /// </summary>
        [Description("Set number of outputs")]
        [DefaultValue(2)]
        public int? outputs
        {
            // At least 1 output, default 2, with Int32.MaxValue as the upper bound.
            get => Options.Int["outputs"];
            set => Options.Int["outputs"] = value;
        }

        #endregion
    }
}
