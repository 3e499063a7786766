using System;

namespace Emby.Ffmpeg.Model.Features.Muxers
{
    /// <summary>
    /// "Let ffmpeg probe the format": a demuxer that names no format, so no -f is written.
    /// </summary>
    [Serializable]
    public sealed class DemuxerGeneric : DemuxerBase
    {
        public DemuxerGeneric()
            : base(null, "Generic demuxer (format probed by ffmpeg)", null, null)
        {
        }
    }
}
