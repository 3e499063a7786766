/*
 * Holds two crop-and-scale stages for reducing a 3D frame to one view, with each dimension kept as
 * an expression string rather than a number.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class Crop3dDemand : ProcessingDemandBase
{
    public string? Crop1H { get; set; }

    public string? Crop1W { get; set; }

    public string? Crop2H { get; set; }

    public string? Crop2W { get; set; }

    public string? Crop2X { get; set; }

    public string? Crop2Y { get; set; }

    public string? Scale1H { get; set; }

    public string? Scale1W { get; set; }

    public string? Scale2H { get; set; }

    public string? Scale2W { get; set; }
}
