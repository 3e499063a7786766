/*
 * Holds crop and scale values for a 3D frame as strings: heights and widths for two crops, an x
 * and y offset for the second, and two scale sizes; each stays null when unset.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class Crop3dDemand : VideoProcessingDemandBase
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
    } // class Crop3dDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
