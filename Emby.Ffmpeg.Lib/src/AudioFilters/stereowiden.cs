/*
 * Describes the stereowiden audio filter to the library by handing the constants below, together
 * with the static OptionDefinitions collection, to the AudioFilterBase constructor in one call.
 * The four nullable float properties read and write the instance's Options.Float store under keys
 * equal to the property names. Each property name must therefore stay spelled exactly like its
 * entry in OptionDefinitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    ///<inheritdoc />
    [Serializable]
    public sealed class stereowiden : AudioFilterBase
    {
        #region Compile-Time Attributes

        /// <summary>
        /// Every option definition below carries these flags, marking it as an audio parameter used
        /// for filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "stereowiden";
        private const string ConstDescription = "Apply stereo widening effect";
        /// <summary>
        /// Input and output each declare a single pin taking only FLT, interleaved 32-bit float, so
        /// the filter declares no format change from input to output.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] {SampleFormats.FLT})
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] {SampleFormats.FLT})
        };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is on here, unlike slice threading and runtime commands; all three
        /// flags go to the base constructor as they are.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion

        #region Construction

        /// <inheritdoc />
        public stereowiden() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Global storage container for all option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            //Name = "delay"
            new OptionDefFloat("delay", "set delay time", 20f, ConstFlags1, 1f, 100),
            //Name = "feedback"
            new OptionDefFloat("feedback", "set feedback gain", 0.3, ConstFlags1, 0, 0.9),
            //Name = "crossfeed"
            new OptionDefFloat("crossfeed", "set cross feed", 0.3, ConstFlags1, 0, 0.8),
            //Name = "drymix"
            new OptionDefFloat("drymix", "set dry-mix", 0.8, ConstFlags1, 0, 1.0)
        };

        #endregion

        #region Declared Options

        /// <summary>
        /// Set delay time
        /// </summary>
        [Description("Set delay time")]
        [DefaultValue(20)]
        public float? delay
        {
             // nameof keeps the key identical to the property name, which matches the "delay"
             // definition, so renaming the property would change the key. The DefaultValue of 20
             // mirrors the definition's default, and that definition allows 1 to 100.
             get => Options.Float[nameof(delay)];
            set => Options.Float[nameof(delay)]=value;
        }
        /// <summary>
        /// Set feedback gain
        /// </summary>
        [Description("Set feedback gain")]
        [DefaultValue(0.3)]
        public float? feedback
        {
             // The "feedback" definition starts at 0.3 and is capped at 0.9.
             get => Options.Float[nameof(feedback)];
            set => Options.Float[nameof(feedback)]=value;
        }
        /// <summary>
        /// Set cross feed
        /// </summary>
        [Description("Set cross feed")]
        [DefaultValue(0.3)]
        public float? crossfeed
        {
             // Crossfeed also starts at 0.3 but its upper bound is lower, 0.8.
             get => Options.Float[nameof(crossfeed)];
            set => Options.Float[nameof(crossfeed)]=value;
        }
        /// <summary>
        /// Set dry-mix
        /// </summary>
        [Description("Set dry-mix")]
        [DefaultValue(0.8)]
        public float? drymix
        {
             // Dry-mix spans 0 to 1 and defaults to 0.8, the same value the DefaultValue attribute
             // states.
             get => Options.Float[nameof(drymix)];
            set => Options.Float[nameof(drymix)]=value;
        }

        #endregion
    }
}
