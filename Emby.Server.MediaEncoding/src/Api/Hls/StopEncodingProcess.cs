/*
 * Request for DELETE /Videos/ActiveEncodings, or POST /Videos/ActiveEncodings/Delete, which
 * requires authentication. HlsSegmentService handles it by removing the active stream and killing
 * the transcoding jobs that match both ids.
 */
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// Class StopEncodingProcess.
    /// </summary>
    [Route("/Videos/ActiveEncodings", "DELETE")]
    [Route("/Videos/ActiveEncodings/Delete", "POST")]
    [Authenticated]
    public sealed class StopEncodingProcess
    {
        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        /// <value>The device id.</value>
        [ApiMember(Name = "DeviceId", Description = "The device id of the client requesting. Used to stop encoding processes when needed.", IsRequired = true, DataType = "string", ParameterType = "query")]
        public string DeviceId { get; set; } = default!;

        /// <summary>
        /// Both ids are required query parameters and, together, select which jobs are stopped.
        /// </summary>
        [ApiMember(Name = "PlaySessionId", Description = "The play session id", IsRequired = true, DataType = "string", ParameterType = "query")]
        public string PlaySessionId { get; set; } = default!;
    }
}
