using MediaBrowser.Controller.MediaEncoding;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// A running ffmpeg process of a play session: where it writes, how far it has got and how
    /// far the client has played.
    /// </summary>
    public sealed class TranscodingJob
    {
        public TranscodingJob(string playSessionId, string deviceId, string path, TranscodingJobType type)
        {
            PlaySessionId = playSessionId;
            DeviceId = deviceId;
            Path = path;
            Type = type;
        }

        public string PlaySessionId { get; }

        public string DeviceId { get; }

        /// <summary>
        /// The output file (for HLS the playlist); the segments lie in its directory.
        /// </summary>
        public string Path { get; }

        public TranscodingJobType Type { get; }

        public StreamState State { get; set; }

        public FfmpegRunner Runner { get; set; }

        public long? TranscodingPositionTicks { get; set; }

        public long? PlaybackPositionTicks { get; set; }

        public bool HasExited => Runner is null || !Runner.IsRunning;
    }
}
