// Stand-in for the server core: its image service. An item's image goes out through the image processor's encoder,
// resized and in the format asked for; each result is kept in the cache folder for the next request. A collection,
// playlist or other folder with no primary image gets a collage of its children's primary images.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/Items/{Id}/Images/{Type}", "GET")]
    [Route("/Items/{Id}/Images/{Type}/{Index}", "GET")]
    public class GetItemImage
    {
        public string Id { get; set; }

        public ImageType Type { get; set; }

        public int? Index { get; set; }

        public int? MaxWidth { get; set; }

        public int? MaxHeight { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public int? Quality { get; set; }

        public ImageFormat? Format { get; set; }
    }

    public class ImageService : IService
    {
        private const int CollageWidth = 600;
        private const int CollageHeight = 900;

        private readonly ILibraryManager _libraryManager;
        private readonly ImageProcessor _imageProcessor;
        private readonly IHttpResultFactory _resultFactory;
        private readonly string _cachePath;

        public ImageService(ILibraryManager libraryManager, IImageProcessor imageProcessor, IHttpResultFactory resultFactory, IServerApplicationPaths paths)
        {
            _libraryManager = libraryManager;
            _imageProcessor = (ImageProcessor)imageProcessor;
            _resultFactory = resultFactory;
            _cachePath = Path.Combine(paths.CachePath, "images");
        }

        public Task<object> Get(GetItemImage request)
        {
            var item = _libraryManager.GetItemById(request.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            var index = request.Index ?? 0;
            var image = item.ImageInfos.Where(i => i.Type == request.Type).ElementAtOrDefault(index)
                ?? (request.Type == ImageType.Primary && index == 0 && item is Folder folder ? GetCollage(folder) : null)
                ?? throw new ResourceNotFoundException("Item " + request.Id + " has no " + request.Type + " image " + index);
            var file = new FileInfo(image.Path);
            if (!file.Exists)
            {
                throw new FileNotFoundException("The image file is gone", image.Path);
            }

            var format = request.Format ?? GetFormat(image.Path);
            var quality = request.Quality ?? 90;
            var options = new ImageProcessingOptions
            {
                Image = image,
                Width = request.Width ?? 0,
                Height = request.Height ?? 0,
                MaxWidth = request.MaxWidth ?? 0,
                MaxHeight = request.MaxHeight ?? 0
            };
            var key = string.Join("|", image.Path, file.LastWriteTimeUtc.Ticks, options.Width, options.Height, options.MaxWidth, options.MaxHeight, quality, format);
            var output = Path.Combine(_cachePath, Hash(key) + "." + format.ToString().ToLowerInvariant());
            if (!File.Exists(output))
            {
                // The encoder answers with the original file when it needs no change.
                // Photos are served upright; the encoder leaves one that is already upright as it is.
                output = _imageProcessor.ImageEncoder.EncodeImage(image.Path, output, true, image.Orientation, quality, options, format);
            }

            return _resultFactory.GetStaticFileResult(null, new StaticFileResultOptions { Path = output });
        }

        /// <summary>Up to four of the children's primary images in one, made once for each set of images; null when no child has one.</summary>
        private ItemImageInfo GetCollage(Folder folder)
        {
            var images = _libraryManager.GetItemList(new InternalItemsQuery { Parent = folder, Recursive = true })
                .Select(i => i.ImageInfos.FirstOrDefault(image => image.Type == ImageType.Primary && File.Exists(image.Path)))
                .Where(i => i != null)
                .Take(4)
                .ToArray();
            if (images.Length == 0)
            {
                return null;
            }

            var key = string.Join("|", images.Select(i => i.Path + "|" + File.GetLastWriteTimeUtc(i.Path).Ticks));
            var path = Path.Combine(_cachePath, "collages", Hash(key) + ".png");
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                _imageProcessor.ImageEncoder.CreateImageCollage(new ImageCollageOptions { Width = CollageWidth, Height = CollageHeight, OutputPath = path, Images = images });
            }

            return new ItemImageInfo { Path = path, Type = ImageType.Primary };
        }

        private static ImageFormat GetFormat(string path)
        {
            return Path.GetExtension(path).ToLowerInvariant() switch
            {
                ".png" => ImageFormat.Png,
                ".gif" => ImageFormat.Gif,
                ".webp" => ImageFormat.Webp,
                ".avif" => ImageFormat.Avif,
                _ => ImageFormat.Jpg
            };
        }

        private static string Hash(string text) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
    }
}
