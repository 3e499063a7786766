// Stand-in for the server core: the image encoder that the core's image processor uses.
using MediaBrowser.Model.Drawing;

namespace MediaBrowser.Controller.Drawing
{
    public interface IImageEncoder
    {
        string[] SupportedInputFormats { get; }

        string Name { get; }

        bool SupportsImageCollageCreation { get; }

        bool SupportsImageEncoding { get; }

        void CreateImageCollage(ImageCollageOptions options);

        string EncodeImage(string inputPath, string outputPath, bool autoOrient, ImageOrientation? orientation, int quality, ImageProcessingOptions options, ImageFormat outputFormat);

        (ImageSize ImageSize, ImageOrientation? ImageOrientation) GetImageSize(string path);
    }
}
