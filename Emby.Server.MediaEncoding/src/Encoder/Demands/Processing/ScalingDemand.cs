/*
 * Target width and height for scaling, as fixed numbers or expression strings.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class ScalingDemand : ProcessingDemandBase
{
    public ScalingDemand(string width, string height)
    {
        Width = width;
        Height = height;
    }

    public string Height { get; set; }

    public string Width { get; set; }
}
