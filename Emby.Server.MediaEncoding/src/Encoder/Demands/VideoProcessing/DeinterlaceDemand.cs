/*
 * Requests deinterlacing; it carries no data, so its type alone states the request.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class DeinterlaceDemand : VideoProcessingDemandBase
    {
    } // class DeinterlaceDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
