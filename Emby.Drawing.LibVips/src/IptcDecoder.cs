using System.Text;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Model.Logging;
using NetVips;

namespace Emby.Drawing.LibVips;

/// <summary>
/// Helpers to decode image metadata via libvips.
/// </summary>
public class IptcDecoder
{
    private readonly ILogger _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="IptcDecoder"/> class.
    /// </summary>
    /// <param name="logger">Application logger.</param>
    public IptcDecoder(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Decodes the metadata of an image containing IPTC data.
    /// </summary>
    /// <param name="image">The image in NetVips.</param>
    /// <param name="data">The image metadata where the data should be added.</param>
    /// <param name="logRawData">Whether the raw data should be logged directly.</param>
    public void Decode(Image image, ImageData data, bool logRawData)
    {
        // image property iptc-data containing image IPTC blob
        byte[]? iptc = null;
        try
        {
            // An image without this field makes Get throw a VipsException, which is swallowed; a
            // value of another type becomes null through the cast, so both cases return below.
            iptc = image.Get("iptc-data") as byte[];
        }
        catch (VipsException)
        {
        }

        if (iptc == null)
        {
            return;
        }

        // Invalid UTF-8 sequences become replacement characters instead of throwing, so any blob
        // decodes.
        string iptcData = Encoding.UTF8.GetString(iptc);

        if (logRawData)
        {
            // log decoded metadata if requested
            _logger.Debug("iptc data: {0}", iptcData);
        }
    }
}
