using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Model.Interfaces
{
    /// <summary>
    /// A source of a video stream that a filter input or an output stream can be connected to.
    /// </summary>
    public interface IVideoStreamSource : IStreamSource
    {
        /// <summary>
        /// The feature that gives the stream: the filter of an output pin.
        /// </summary>
        FeatureBase Feature => (this as PinBase)?.Filter;

        /// <summary>
        /// The stream in ffmpeg's stream-specifier syntax; an input stream gives its own, a pin its link label.
        /// </summary>
        string GetStreamSpecifier() => SourceLabel;
    }
}
