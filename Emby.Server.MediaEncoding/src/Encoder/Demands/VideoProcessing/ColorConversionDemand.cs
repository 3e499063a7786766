/*
 * Requests color conversion of the video to an optional output color format, with the source video
 * stream and a flag asking for tone mapping; BitDepth can be set only inside this assembly.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class ColorConversionDemand : VideoProcessingDemandBase
    {
        public int BitDepth { get; internal set; }
        # region Output Color Format
        public Emby.Media.Model.Enums.ColorFormats? OutputColorFormat { get; set; }
        public bool IsToneMappingDesired { get; set; }
        public Emby.Media.Model.Streams.VideoStream SourceVideo { get; set; }
        # endregion
        # region ToString
        public override string ToString()
        {
            // With tone mapping wanted the label says so; otherwise the base ToString result is
            // used.
            if(this.IsToneMappingDesired)
            return "ToneMapping (when possible)";
            
            return base.ToString();
        }
        # endregion
    } // class ColorConversionDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
