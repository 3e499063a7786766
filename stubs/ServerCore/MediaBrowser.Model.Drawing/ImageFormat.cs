// Stand-in for the server core: the formats an image can be written in.
namespace MediaBrowser.Model.Drawing
{
    public enum ImageFormat
    {
        Jpg,
        Png,
        Gif,
        Webp,
        Avif
    }
}
