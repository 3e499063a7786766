// Stand-in for the server core: the image processor.
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Drawing
{
    public interface IImageProcessor
    {
        string GetSupportedImage(ItemImageInfo image, IImageEncoder encoder);

        void OnImageSizeObtained(ImageProcessingOptions options, ImageSize size, ImageOrientation? orientation);

        /// <summary>A tag that changes when the item's image of that type changes; null when it has none.</summary>
        string GetImageCacheTag(BaseItem item, ImageType imageType);
    }
}
