/*
 * Describes a requested color conversion: the target color format and bit depth, and whether tone
 * mapping is wanted for the stored source stream, which also changes the ToString text.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;

namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class ColorConversionDemand : ProcessingDemandBase
{
    public int BitDepth { get; internal set; }

    public ColorFormats? OutputColorFormat { get; set; }

    public bool IsToneMappingDesired { get; set; }

    public VideoStream? SourceVideo { get; set; }

    public override string ToString()
    {
        if (IsToneMappingDesired)
        {
            return "ToneMapping (when possible)";
        }

        return base.ToString();
    }
}
