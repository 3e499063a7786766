// Stand-in for the server core: how an image is to be processed.
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Drawing;

namespace MediaBrowser.Controller.Drawing
{
    public class ImageProcessingOptions
    {
        public ItemImageInfo Image { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int MaxWidth { get; set; }

        public int MaxHeight { get; set; }

        public bool CropWhiteSpace { get; set; }

        public bool KeepAnimation { get; set; }

        // True when the image at that size needs no scaling for these options.
        public bool HasDefaultOptions(string originalImagePath, ImageSize size)
        {
            return (Width <= 0 || Width == size.Width)
                && (Height <= 0 || Height == size.Height)
                && (MaxWidth <= 0 || size.Width <= MaxWidth)
                && (MaxHeight <= 0 || size.Height <= MaxHeight);
        }
    }
}
