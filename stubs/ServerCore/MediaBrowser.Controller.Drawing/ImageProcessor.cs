// Stand-in for the server core: the image processor, which the start gives its image encoder.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Drawing
{
    public class ImageProcessor : IImageProcessor
    {
        public IImageEncoder ImageEncoder { get; set; }

        // Images are kept in formats the encoder reads, so the stored path is the one to load.
        public string GetSupportedImage(ItemImageInfo image, IImageEncoder encoder) => image.Path;

        // Records the size read from the file on the item's image.
        public void OnImageSizeObtained(ImageProcessingOptions options, ImageSize size, ImageOrientation? orientation)
        {
            var image = options.Image;
            image.Width = (int)size.Width;
            image.Height = (int)size.Height;
            image.Orientation = orientation;
        }

        // The tag is a hash of the image's path and the time its file was written, so it changes when the image does
        // (a refresh saves a downloaded image under the same name again).
        public string GetImageCacheTag(BaseItem item, ImageType imageType)
        {
            var image = item.ImageInfos.FirstOrDefault(i => i.Type == imageType);
            return image == null ? null : Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(image.Path + System.IO.File.GetLastWriteTimeUtc(image.Path).Ticks))).ToLowerInvariant();
        }
    }
}
