/*
 * Requests rotation of the video by an angle given to the constructor; the angle can be reassigned
 * later and no range is checked.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class RotationDemand : VideoProcessingDemandBase
    {
        public RotationDemand(int rotationAngle)
        {
            this.RotationAngle = rotationAngle;
        }

        public int RotationAngle { get; set; }
    } // class RotationDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
