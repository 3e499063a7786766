using System.Threading.Tasks;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Net;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// Class HlsSegmentService.
    /// </summary>
    public sealed class HlsSegmentService : BaseApiService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HlsSegmentService"/> class.
        /// </summary>
        /// <param name="serverApplicationHost">Instance of the <see cref="IServerApplicationHost"/> interface.</param>
        public HlsSegmentService(
            IServerApplicationHost serverApplicationHost)
            : base(serverApplicationHost)
        {
        }

        /// <summary>
        /// Routed to /videos/ACTIVEENCODINGS.
        /// </summary>
        /// <param name="request">Instance of the <see cref="StopEncodingProcess"/> class.</param>
        public Task Any(StopEncodingProcess request)
        {
            // The stream is removed from the active list first. The request finishes when the task
            // that kills the jobs completes.
            EncodingManager.RemoveActiveStream(request.DeviceId, request.PlaySessionId);
            return EncodingManager.KillTranscodingJobs(request.DeviceId, request.PlaySessionId, true, false);
        }
    }
}
