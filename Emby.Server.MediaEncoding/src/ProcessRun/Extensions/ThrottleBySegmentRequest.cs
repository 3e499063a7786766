using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.ProcessRun.Extensions
{
    /// <summary>
    /// Throttles by the segments the client requests: the playback position is that of the last
    /// requested segment (set on the job when a segment is served), and the encoder is slowed
    /// once it runs more than the buffer ahead of it.
    /// </summary>
    public sealed class ThrottleBySegmentRequest : ThrottleByStreamBufferSize
    {
        public ThrottleBySegmentRequest(int targetBufferSeconds, int hysteresisSeconds, StreamState state, FfmpegCommandHandler commandHandler, ILogger logger)
            : base(targetBufferSeconds, hysteresisSeconds, state, commandHandler, logger)
        {
        }
    }
}
