/*
 * Empty common base that groups video processing demands such as scaling, rotation and subtitle
 * burn-in under TranscodingDemandBase.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public class VideoProcessingDemandBase : TranscodingDemandBase
    {
    } // class VideoProcessingDemandBase
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
