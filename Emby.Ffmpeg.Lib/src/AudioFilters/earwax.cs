/*
 * Describes ffmpeg's earwax filter to the filter model: one input and one output pin that each
 * list only S16P (planar 16-bit) samples, an empty option table, and all three capability switches
 * off. The parameterless constructor passes all of these to AudioFilterBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Widen the stereo image.
    /// </summary>
    [Serializable]
    public sealed class earwax : AudioFilterBase
    {
        private const string ConstKey = "earwax";
        private const string ConstDescription = "Widen the stereo image";

        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, new[] { SampleFormats.S16P })
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", 0, new[] { SampleFormats.S16P })
        };

        /// <summary>
        /// The filter takes no options, but the base still receives an empty collection rather than
        /// no collection at all.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Unlike dynaudnorm, this filter leaves timeline support off, along with slice threading
        /// and runtime commands.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public earwax()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
    }
}
