/*
 * Describes a video filter with a fixed key and description, one video input pin and one video
 * output pin. Timeline support is on, slice threading and commands are off, and it has no options.
 * The constructor hands this static metadata to VideoFilterBase along with an empty option
 * collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Filter Name swapuv
    /// 
    /// Swap U and V components
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class swapuv : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        private const string ConstKey = "swapuv";
        private const string ConstDescription = "Swap U and V components";
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] {
                new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin("default", Emby.Ffmpeg.Model.Enums.AvMediaType.AVMEDIA_TYPE_VIDEO)};
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] {
                new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin("default", Emby.Ffmpeg.Model.Enums.AvMediaType.AVMEDIA_TYPE_VIDEO)};
        /// <summary>
        /// Passed positionally to the base constructor, so their order must match its parameter
        /// order.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// swapuv constructor
        /// </summary>
        public swapuv() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// An empty OptionDefBase array gives a collection with zero definitions, so this class has
        /// no option properties and no option flags constant.
        /// </summary>
        private static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection ConstOptions = new OptionDefCollection(new OptionDefBase[0]);
        public static OptionDefCollection OptionDefinitions
        {
            get { return ConstOptions; }
        }
    }
}
