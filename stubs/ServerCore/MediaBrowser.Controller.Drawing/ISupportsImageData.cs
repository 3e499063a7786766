// Stand-in for the server core: an image encoder that also reads image metadata.
namespace MediaBrowser.Controller.Drawing
{
    public interface ISupportsImageData
    {
        string[] SupportedImageDataFormats { get; }

        ImageData GetImageData(string path);
    }
}
