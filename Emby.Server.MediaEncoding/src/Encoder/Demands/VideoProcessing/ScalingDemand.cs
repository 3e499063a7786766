/*
 * Requests scaling to a width and height passed to the constructor as strings; both are stored
 * unchecked and can later be set to other values, including null.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class ScalingDemand : VideoProcessingDemandBase
    {
        public ScalingDemand(string width, string height)
        {
            this.Width = width;
            this.Height = height;
        }

        public string? Height { get; set; }
        public string? Width { get; set; }
    } // class ScalingDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
