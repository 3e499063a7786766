using System;
using Emby.Ffmpeg.Model.Interfaces;
using MediaBrowser.Model.Entities;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// An output pad whose media type is fixed only when the filter runs (such as the outputs of
    /// a split or a subtitle renderer); it can feed any kind of input.
    /// </summary>
    [Serializable]
    public class DynamicOutputPin : OutputPin, IVideoStreamSource, IAudioStreamSource, ISubtitleStreamSource
    {
        public DynamicOutputPin()
        {
        }

        public DynamicOutputPin(string name, int index, MediaStreamType? type = null)
            : base(name, index)
        {
            StreamType = type;
        }

        public MediaStreamType? StreamType { get; }
    }
}
