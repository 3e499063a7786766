/*
 * Resizes, re-encodes and inspects images through NetVips, and builds four-image collages.
 * EncodeImage gets the source size from the item record, or by opening the file when that record
 * holds a zero. It computes the target size, lets libvips make the thumbnail, and then saves it
 * with a format-specific encoder. CreateImageCollage starts from a black RGBA canvas and picks a
 * four-column or a 2x2 layout. It pulls images one after another through a shared index and
 * replaces the canvas after each composite. Paths the file system cannot open natively are copied
 * to a temp file first. GetImageData fills metadata from the IPTC decoder, EXIF-style fields and
 * then the XMP decoder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.IO;
using NetVips;

namespace Emby.Drawing.LibVips;

/// <summary>
/// Class LibvipsImageProcessor.
/// </summary>
public class LibVipsImageProcessor : IImageEncoder, ISupportsImageData
{
    private readonly MediaBrowser.Model.Logging.ILogger _logger;

    /// <summary>
    /// Both decoders are built in the constructor with the shared logger and are used only by
    /// GetImageData.
    /// </summary>
    private readonly XmpDecoder _xmpDecoder;
    private readonly IptcDecoder _iptcDecoder;
    private readonly IImageProcessor _imageProcessor;
    private readonly IFileSystem _fileSystem;
    private readonly IApplicationPaths _appPaths;

    private static readonly string[] _supportedInputFormats =
    {
        "jpeg",
        "jpg",
        "png",
        "webp",
        "gif",
        "bmp",
        "jfif",
        "tiff",
        "tif",
        "heic",
        "avif",
        "svg"
    };

    /// <summary>
    /// Adds "dng" to the input formats for metadata reads; GetImageSize and GetImageData report 0x0
    /// dimensions for .dng paths.
    /// </summary>
    private string[] _supportedImageDataFormats = [.. _supportedInputFormats, "dng"];

    /// <summary>
    /// Colon-separated EXIF timestamp layout, tried before a general culture-invariant parse.
    /// </summary>
    private string[] DateTimeFormats = { "yyyy:MM:dd HH:mm:ss" };

    public LibVipsImageProcessor(MediaBrowser.Model.Logging.ILogger logger, IImageProcessor imageProcessor, IFileSystem fileSystem, IApplicationPaths applicationPaths)
    {
        _logger = logger;

        _xmpDecoder = new XmpDecoder(logger);
        _iptcDecoder = new IptcDecoder(logger);
        _imageProcessor = imageProcessor;
        _fileSystem = fileSystem;
        _appPaths = applicationPaths;
        LogVersion();
    }

    /// <summary>
    /// Makes a NetVips call on an empty buffer before logging; that call is expected to throw
    /// VipsException, which is ignored so construction goes on.
    /// </summary>
    private void LogVersion()
    {
        try
        {
            NetVips.Image.NewFromBuffer(Array.Empty<byte>());
        }
        catch (VipsException)
        {
            // This is just a dummy, so no issue if it fails.
        }

        _logger.Info("NetVips version: " + GetVersion());
    }

    /// <summary>
    /// Reports the version of the managed NetVips assembly, not of the native libvips library.
    /// </summary>
    public static string GetVersion()
    {
        return typeof(NetVips.Image).GetTypeInfo().Assembly.GetName().Version.ToString();
    }

    /// <summary>
    /// Gets the supported input formats.
    /// </summary>
    /// <value>The supported input formats.</value>
    public string[] SupportedInputFormats => _supportedInputFormats;

    public string[] SupportedImageDataFormats => _supportedImageDataFormats;

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    public string Name => "libvips";

    public bool SupportsImageCollageCreation => true;

    public bool SupportsImageEncoding => true;

    /// <summary>
    /// Creates a 4 image collage.
    /// </summary>
    /// <param name="options">The options.</param>
    /// <exception cref="System.ArgumentOutOfRangeException">options</exception>
    public void CreateImageCollage(ImageCollageOptions options)
    {
        if (options is null)
        {
            throw new ArgumentNullException(nameof(options));
        }

        if (options.Width <= 0 || options.Height <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(options), "Collage dimensions must be greater than zero.");
        }

        // The canvas is four-band black interpreted as sRGB, so alpha overlays blend into it; b
        // and bCopy are disposed by using, while backdrop is replaced by every Composite call and
        // disposed in finally.
        using var b = NetVips.Image.Black(options.Width, options.Height, bands: 4);
        using var bCopy = b.Copy(interpretation: NetVips.Enums.Interpretation.Srgb);
        var backdrop = bCopy.Copy();
        try
        {
            // Aspect ratio picks the layout: 600x400 gives 1.5 and the four-column layout, while
            // 400x400 gives 1.0 and the 2x2 grid.
            if ((double)options.Width / options.Height >= 1.4)
            {
                BuildThumbCollage(options, ref backdrop);
            }
            else
            {
                BuildSquareCollage(options, ref backdrop);
            }

            _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(options.OutputPath));
            SaveCollage(backdrop, options.OutputPath);
        }
        finally
        {
            backdrop.Dispose();
        }
    }

    /// <summary>
    /// Lays out four columns with reflections below. For 1000x600: iWidth 235, iHeight 420, xOffset
    /// 12 (Convert.ToInt32 rounds 12.5 to even), yOffset 7. Column x positions are 12, 259, 506 and
    /// 753.
    /// </summary>
    private void BuildThumbCollage(ImageCollageOptions options, ref NetVips.Image canvas)
    {
        var width = options.Width;
        var height = options.Height;
        var iWidth = Convert.ToInt32((double)width * 0.23475);
        var iHeight = Convert.ToInt32((double)height * 0.70);
        var xOffset = Convert.ToInt32((double)width * 0.0125);
        var yOffset = Convert.ToInt32((double)height * 0.011111111111111112);
        var currentIndex = 0;
        for (var i = 0; i < 4; i++)
        {
            // currentIndex flows out of each call so the next slot starts after the last image
            // used; null leaves the column black.
            using var image = GetNextCollageImage(options.Images, currentIndex, out currentIndex);
            if (image is null)
            {
                continue;
            }

            var x = xOffset * (i + 1) + iWidth * i;
            // Width that keeps the source aspect at column height, e.g. a 1920x1080 image at
            // iHeight 420 gives 746.
            var itemWidth = Math.Abs(iHeight * image.Width / image.Height);
            using var thumb = ResizeCollageImage(image, Math.Max(1, itemWidth), Math.Max(1, iHeight));
            // A portrait result narrower than the column is placed uncropped at the column origin
            // and gets no reflection.
            if (thumb.Width < iWidth || thumb.Height < iHeight)
            {
                using var thumbCanvas = EnsureAlpha(thumb);
                Composite(ref canvas, thumbCanvas, x, yOffset);
                continue;
            }

            // Centres the crop horizontally: 746 wide into 235 trims 255 pixels from the left.
            var xCrop = Math.Abs((thumb.Width - iWidth) / 2);
            using var thumbCrop = thumb.Crop(xCrop, 0, iWidth, iHeight);
            using var thumbCropCanvas = EnsureAlpha(thumbCrop);

            Composite(ref canvas, thumbCropCanvas, x, yOffset);

            // The reflection is the lower half of the crop, mirrored, starting yOffset below it.
            // With 600 high: space left is 600-(420+14)=166, half height is 210, so 166 rows are
            // shown at y=434.
            var reflectionHeight = thumbCrop.Height / 2;
            var reflectionYOffset = height - (iHeight + (2 * yOffset));
            var reflectionVisibleHeight = Math.Min(reflectionHeight, reflectionYOffset);
            if (reflectionVisibleHeight <= 0)
            {
                continue;
            }

            using var reflectionSource = thumbCrop.Crop(0, thumbCrop.Height - reflectionHeight, thumbCrop.Width, reflectionHeight);
            using var flippedReflection = reflectionSource.Flip(NetVips.Enums.Direction.Vertical);
            using var fadedReflection = ApplyReflectionFade(flippedReflection, reflectionYOffset, reflectionVisibleHeight);
            Composite(ref canvas, fadedReflection, x, iHeight + (2 * yOffset));
        }
    }

    /// <summary>
    /// Fills a 2x2 grid column by column: top-left, bottom-left, top-right, bottom-right. Integer
    /// halving of an odd size, e.g. 401, leaves the last pixel column or row black.
    /// </summary>
    private void BuildSquareCollage(ImageCollageOptions options, ref NetVips.Image canvas)
    {
        var width = options.Width / 2;
        var height = options.Height / 2;
        var currentIndex = 0;
        for (var x = 0; x < 2; x++)
        {
            for (var y = 0; y < 2; y++)
            {
                using var image = GetNextCollageImage(options.Images, currentIndex, out currentIndex);
                if (image is null)
                {
                    continue;
                }

                // Width and height are scaled separately, so each image is stretched to fill its
                // cell exactly.
                using var resized = ResizeCollageImage(image, Math.Max(1, width), Math.Max(1, height));
                using var resizedCanvas = EnsureAlpha(resized);
                Composite(ref canvas, resizedCanvas, x * width, y * height);
            }
        }
    }

    /// <summary>
    /// Starts at currentIndex and wraps to 0, so with fewer than four images they repeat, e.g. two
    /// images give 0,1,0,1. It returns the first loadable image with a positive size and sets
    /// newIndex one past it. Once every index has failed, it returns null. An empty array skips the
    /// loop and returns null with the index unchanged.
    /// </summary>
    private NetVips.Image? GetNextCollageImage(ItemImageInfo[] images, int currentIndex, out int newIndex)
    {
        // Try and avoid duplicates.
        var tried = new HashSet<int>();
        NetVips.Image? image = null;

        while (tried.Count < images.Length)
        {
            if (currentIndex >= images.Length)
            {
                currentIndex = 0;
            }

            var item = images[currentIndex];
            try
            {
                // Asks the image processor for a path this encoder can read for the item.
                var path = _imageProcessor.GetSupportedImage(item, this);
                image = LoadImage(path);

                if (item.Orientation is not null
                    && item.Orientation != ImageOrientation.TopLeft)
                {
                    // The file is opened with sequential access, so it is buffered into memory
                    // before Autorot, which does not read rows strictly top to bottom.
                    using var buffered = image.CopyMemory();
                    var rotated = buffered.Autorot();
                    image.Dispose();
                    image = rotated;
                }

                if (image.Width > 0 && image.Height > 0)
                {
                    // Detach pixel data from source file/decoder before this image is disposed in the exact caller loop.
                    var detached = image.CopyMemory();
                    image.Dispose();
                    image = detached;
                    currentIndex++;
                    break;
                }

                image.Dispose();
                image = null;
            }
            catch (Exception ex) when (ex is VipsException or IOException)
            {
                _logger.Debug("Unable to load collage image {0}: {1}", item.Path, ex.Message);
                image?.Dispose();
                image = null;
            }

            // Reached only on failure or zero size, since success breaks out of the loop first.
            tried.Add(currentIndex);
            currentIndex++;
        }

        newIndex = currentIndex;
        return image;
    }

    /// <summary>
    /// Returns a new sRGB image that always has an alpha band, e.g. a one-band greyscale input
    /// becomes four bands; the caller owns the result.
    /// </summary>
    private static NetVips.Image EnsureAlpha(NetVips.Image image)
    {
        using var srgb = image.Colourspace(NetVips.Enums.Interpretation.Srgb);
        return srgb.HasAlpha() ? srgb.Copy() : srgb.AddAlpha();
    }

    /// <summary>
    /// Premultiplies alpha so that colour from transparent pixels does not bleed into edges during
    /// Lanczos resampling, then casts back to 8-bit. Scales are per axis, e.g. 1920x1080 to 746x420
    /// gives 0.3885 and 0.3889.
    /// </summary>
    private static NetVips.Image ResizeCollageImage(NetVips.Image image, int width, int height)
    {
        using var converted = EnsureAlpha(image);
        using var premultiplied = converted.Premultiply();
        using var resized = premultiplied.Resize(
            (double)width / image.Width,
            kernel: NetVips.Enums.Kernel.Lanczos3,
            vscale: (double)height / image.Height);
        using var unpremultiplied = resized.Unpremultiply();
        return unpremultiplied.Cast(NetVips.Enums.BandFormat.Uchar);
    }

    /// <summary>
    /// Multiplies the existing alpha by a per-row gradient. gradientHeight is the full space below
    /// the crop, while only visibleHeight rows are kept, so a shorter reflection ends partway along
    /// the curve. An alpha of 255 on a row with opacity 90 becomes 90.
    /// </summary>
    private static NetVips.Image ApplyReflectionFade(NetVips.Image reflection, int gradientHeight, int visibleHeight)
    {
        using var visibleSource = visibleHeight == reflection.Height
            ? reflection.Copy()
            : reflection.Crop(0, 0, reflection.Width, visibleHeight);
        using var source = EnsureAlpha(visibleSource);
        using var color = source.ExtractBand(0, n: 3);
        using var currentAlpha = source.ExtractBand(3);
        // Row-major single-band mask: every pixel in row y has that row's opacity.
        var gradientAlphaValues = new byte[reflection.Width * visibleHeight];
        for (var y = 0; y < visibleHeight; y++)
        {
            var opacity = GetReflectionOpacity(y, gradientHeight);
            for (var x = 0; x < reflection.Width; x++)
            {
                gradientAlphaValues[(y * reflection.Width) + x] = opacity;
            }
        }

        using var gradientMask = NetVips.Image.NewFromMemory(
            gradientAlphaValues,
            reflection.Width,
            visibleHeight,
            bands: 1,
            NetVips.Enums.BandFormat.Uchar);

        using var currentAlphaFloat = currentAlpha.Cast(NetVips.Enums.BandFormat.Float);
        using var gradientAlphaFloat = gradientMask.Cast(NetVips.Enums.BandFormat.Float);
        // Alpha is multiplied in float and divided by 255 so the product of two 0-255 values stays
        // in byte range.
        using var combinedAlpha = currentAlphaFloat * gradientAlphaFloat;
        using var normalizedAlpha = combinedAlpha / 255.0;
        using var combinedAlphaUchar = normalizedAlpha.Cast(NetVips.Enums.BandFormat.Uchar);
        return color.Bandjoin(combinedAlphaUchar);
    }

    /// <summary>
    /// Opacity is 70 when height is 1 or less. Otherwise it climbs 70 to 90 over the first third,
    /// falls 90 to 35 over the middle third and 35 to 0 over the last. The curve is continuous, and
    /// every value fits a byte. For height 166: row 0 gives 70, row 33 gives 82, row 100 gives 45
    /// and row 165 gives 0.
    /// </summary>
    private static byte GetReflectionOpacity(int row, int height)
    {
        if (height <= 1)
        {
            return 70;
        }

        var progress = (double)row / (height - 1);
        const double firstSegment = 1.0 / 3.0;
        const double secondSegment = 2.0 / 3.0;
        const double firstOpacity = 70.0;
        const double secondOpacity = 90.0;
        const double thirdOpacity = 35.0;

        if (progress < firstSegment)
        {
            return (byte)Math.Round(firstOpacity + (20.0 * progress * 3.0));
        }

        if (progress < secondSegment)
        {
            return (byte)Math.Round(secondOpacity - (55.0 * (progress - firstSegment) * 3.0));
        }

        return (byte)Math.Round(thirdOpacity - (35.0 * (progress - secondSegment) * 3.0));
    }

    /// <summary>
    /// Composite2 returns a new image; the old canvas is disposed and the caller's reference is
    /// replaced, while the overlay stays owned by the caller.
    /// </summary>
    private static void Composite(ref NetVips.Image canvas, NetVips.Image overlay, int x, int y)
    {
        var newCanvas = canvas.Composite2(overlay, NetVips.Enums.BlendMode.Over, x: x, y: y);
        canvas.Dispose();
        canvas = newCanvas;
    }

    /// <summary>
    /// Chooses the encoder by output extension, case-insensitively, and falls back to PNG for any
    /// other or missing extension; all metadata is dropped.
    /// </summary>
    private static void SaveCollage(NetVips.Image image, string outputPath)
    {
        var extension = Path.GetExtension(outputPath);
        if (string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase)
            || string.Equals(extension, ".jpeg", StringComparison.OrdinalIgnoreCase))
        {
            image.Jpegsave(outputPath, q: 90, keep: NetVips.Enums.ForeignKeep.None);
        }
        else if (string.Equals(extension, ".webp", StringComparison.OrdinalIgnoreCase))
        {
            image.Webpsave(
                outputPath,
                q: 90,
                lossless: false,
                nearLossless: false,
                mixed: true,
                minSize: true,
                effort: 6,
                keep: NetVips.Enums.ForeignKeep.None);
        }
        else if (string.Equals(extension, ".gif", StringComparison.OrdinalIgnoreCase))
        {
            image.Gifsave(outputPath, keep: NetVips.Enums.ForeignKeep.None, effort: 7);
        }
        else if (string.Equals(extension, ".avif", StringComparison.OrdinalIgnoreCase))
        {
            image.Heifsave(
                outputPath,
                q: 90,
                lossless: false,
                compression: NetVips.Enums.ForeignHeifCompression.Av1,
                effort: 9,
                keep: NetVips.Enums.ForeignKeep.None);
        }
        else
        {
            image.Pngsave(
                outputPath,
                compression: 9,
                q: 90,
                effort: 10,
                keep: NetVips.Enums.ForeignKeep.None);
        }
    }

    /// <summary>
    /// Uses the stored item dimensions. When either is zero, it opens the file to read them, and
    /// the orientation read there replaces the one passed in. Explicit Width or Height allows
    /// upscaling (Size.Both), while max-only limits only shrink (Size.Down). The returned size is
    /// the source size, not the thumbnail's.
    /// </summary>
    private Tuple<NetVips.Image, ImageSize, ImageOrientation?> LoadThumbnail(string path, bool autoOrient, ImageOrientation? orientation, ItemImageInfo imageInfo, int quality, ImageProcessingOptions options)
    {
        var width = imageInfo.Width;
        var height = imageInfo.Height;

        if (height == 0 || width == 0)
        {
            using var tmpImage = LoadImage(path);
            width = tmpImage.Width;
            height = tmpImage.Height;
            orientation = GetImageOrientation(tmpImage);
        }

        var size = new ImageSize(width, height);
        var wantedSize = DrawingUtils.Resize(size, options.Width, options.Height, options.MaxWidth, options.MaxHeight);
        var wantedWidth = Convert.ToInt32(Math.Round(wantedSize.Width));
        var wantedHeight = Convert.ToInt32(Math.Round(wantedSize.Height));

        return new Tuple<NetVips.Image, ImageSize, ImageOrientation?>(
            LoadThumbnail(path, wantedWidth, wantedHeight,
                options.Width > 0 || options.Height > 0 ? NetVips.Enums.Size.Both : NetVips.Enums.Size.Down,
                autoOrient), size, orientation);
    }

    public string EncodeImage(string inputPath, string outputPath, bool autoOrient, ImageOrientation? orientation, int quality, ImageProcessingOptions options, ImageFormat outputFormat)
    {
        // An animation is returned untouched, with no size reported to the image processor.
        if (options.KeepAnimation)
        {
            // Return the original file since the image is an animation and it doesn't need to be resized.
            return inputPath;
        }

        var tuple = LoadThumbnail(inputPath, autoOrient, orientation, options.Image, quality, options);
        using var image = tuple.Item1;
        var imageSize = tuple.Item2;
        orientation = tuple.Item3;

        // Reports the source size and orientation before deciding whether to encode.
        _imageProcessor.OnImageSizeObtained(options, imageSize, orientation);

        // Handled by vips
        if (orientation == ImageOrientation.TopLeft)
        {
            // With autoOrient cleared, an image needing no rotation can qualify for the
            // unchanged-original shortcut below.
            autoOrient = false;
        }

        // No resizing required
        if (!options.CropWhiteSpace && options.HasDefaultOptions(inputPath, imageSize) && !autoOrient)
        {
            _logger.Debug("Returning original image {0}", inputPath);
            return inputPath;
        }

        _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(outputPath));

        // Quality of exactly 100 switches every encoder below to its lossless or default-effort
        // settings.
        var lossless = quality == 100;

        // Save file
        if (outputFormat == ImageFormat.Webp)
        {
            // Lossless WebP also turns on near-lossless and leaves effort at its default; lossy
            // WebP uses mixed mode, minimum size and effort 6.
            image.Webpsave(outputPath,
                q: quality,
                keep: NetVips.Enums.ForeignKeep.None,
                lossless: lossless,
                nearLossless: lossless,
                mixed: !lossless,
                minSize: !lossless,
                effort: lossless ? null : 6);
        }
        else if (outputFormat == ImageFormat.Gif)
        {
            if (options.KeepAnimation)
            {
                SaveAnimatedGif(image, outputPath, lossless);
            }
            else
            {
                SaveGif(image, outputPath, lossless);
            }
        }
        else if (outputFormat == ImageFormat.Avif)
        {
            // AVIF is written through the HEIF saver with AV1 compression.
            image.Heifsave(outputPath,
                q: quality,
                keep: NetVips.Enums.ForeignKeep.None,
                lossless: lossless,
                compression: NetVips.Enums.ForeignHeifCompression.Av1,
                effort: lossless ? null : 9);
        }
        else if (outputFormat == ImageFormat.Png)
        {
            // Lossy PNG uses the highest compression level and effort; lossless leaves both at
            // libvips defaults.
            image.Pngsave(outputPath,
                keep: NetVips.Enums.ForeignKeep.None,
                compression: lossless ? null : 9,
                q: quality,
                effort: lossless ? null : 10);
        }
        else if (outputFormat == ImageFormat.Jpg)
        {
            image.Jpegsave(outputPath,
                q: quality,
                keep: NetVips.Enums.ForeignKeep.None);
        }
        else
        {
            // Other formats throw only after the output directory has already been created.
            throw new ArgumentException($"Unsupported format: {outputFormat}");
        }

        return outputPath;
    }

    private void SaveAnimatedGif(NetVips.Image image, string outputPath, bool lossless)
    {
        // input gif is animated.
        image.Gifsave(outputPath,
            keep: NetVips.Enums.ForeignKeep.None, // discard metadata
            effort: lossless ? null : 7, // compression factor
            dither: null,
            bitdepth: null,
            interframeMaxerror: null,
            interpaletteMaxerror: null);
    }

    private void SaveGif(NetVips.Image image, string outputPath, bool lossless)
    {
        image.Gifsave(outputPath,
            keep: NetVips.Enums.ForeignKeep.None, // discard metadata
            effort: lossless ? null : 7, // compression factor
            dither: null,
            bitdepth: null,
            interframeMaxerror: null,
            interpaletteMaxerror: null);
    }

    /// <summary>
    /// Copies the source to a GUID-named file in the app temp directory with the same extension and
    /// returns that path. On IOException the source path is added to the exception data and
    /// rethrown.
    /// </summary>
    private string GetTempFile(string path, bool isError)
    {
        if (isError)
        {
            _logger.Debug("An error occurred reading {0}. Attempting workaround...", path);
        }
        else
        {
            _logger.Debug("Path not directly supported: {0}. Attempting workaround...", path);
        }

        var tmpPath = Path.Combine(_appPaths.TempDirectory, Guid.NewGuid() + Path.GetExtension(path));
        try
        {
            _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(tmpPath));
            _logger.Debug("Copying: {0} to temp path: {1}", path, tmpPath);
            _fileSystem.CopyFile(path, tmpPath, true);
            _logger.Debug("Attempting to read image with with temp path {0}", tmpPath);
            return tmpPath;
        }
        catch (IOException ex)
        {
            ex.Data["Path"] = path;
            throw;
        }
    }

    private NetVips.Image LoadImage(string path)
    {
        if (!_fileSystem.SupportsPathNatively(path))
        {
            path = GetTempFile(path, false);
        }

        // Sequential access streams pixels top to bottom, so callers that need random access must
        // copy to memory first.
        return NetVips.Image.NewFromFile(path, access: NetVips.Enums.Access.Sequential);
    }

    private NetVips.Image LoadThumbnail(string path, int width, int height, NetVips.Enums.Size sizing, bool autoOrient)
    {
        if (!_fileSystem.SupportsPathNatively(path))
        {
            path = GetTempFile(path, false);
        }

        // noRotate is the inverse of autoOrient, so libvips applies EXIF rotation only when
        // orientation was requested.
        return NetVips.Image.Thumbnail(path, width: width, height: height, size: sizing, noRotate: !autoOrient);
    }

    /// <summary>
    /// Opens the whole file to read width, height and orientation; .dng paths report 0x0 while
    /// still returning the file's orientation.
    /// </summary>
    public (ImageSize ImageSize, ImageOrientation? ImageOrientation) GetImageSize(string path)
    {
        using var image = LoadImage(path);
        var fileInfo = new ImageSize()
        {
            Width = image.Width,
            Height = image.Height
        };

        if (string.Equals(Path.GetExtension(path), ".dng", StringComparison.OrdinalIgnoreCase))
        {
            fileInfo.Width = 0;
            fileInfo.Height = 0;
        }

        return (fileInfo, GetImageOrientation(image));
    }

    public ImageData GetImageData(string path)
    {
        using var image = LoadImage(path);
        var data = new ImageData();

        // Fixed at false, so the IPTC and XMP decoders get no logging flag and the field dump
        // below is skipped.
        bool logFields = false;

        _iptcDecoder.Decode(image, data, logFields);

        data.Width = image.Width;
        data.Height = image.Height;

        data.Orientation = GetImageOrientation(image);

        // Log all list fields
        var allFields = image.GetFields();

        if (logFields)
        {
            foreach (var field in allFields)
            {
                _logger.Debug("Image field {0}: {1}", field, image.Get(field));
            }
        }

        // Each property takes the first field name in its chain that is present in the image.
        data.Title = GetField(image, allFields, "Title") ?? GetField(image, allFields, "XPTitle");

        // Seems to be more fields now
        // http://www.metadataworkinggroup.org/pdf/mwg_guidance.pdf
        data.Description = GetField(image, allFields, "ImageDescription") ?? GetField(image, allFields, "Description") ?? GetField(image, allFields, "UserComment") ?? GetField(image, allFields, "Comment");

        data.Software = GetField(image, allFields, "Software");

        data.CameraMake = GetField(image, allFields, "Make");
        data.CameraModel = GetField(image, allFields, "Model");

        var dateText = GetField(image, allFields, "DateTimeOriginal") ?? GetField(image, allFields, "DateTimeDigitized") ?? GetField(image, allFields, "DateTime");

        if (!string.IsNullOrEmpty(dateText))
        {
            // Parses the EXIF layout first, then any invariant-culture form. A string with no
            // offset is taken as local time before conversion to UTC.
            if (DateTimeOffset.TryParseExact(dateText, DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset exifDate))
            {
                data.DateTime = exifDate.ToUniversalTime();
            }
            else if (DateTimeOffset.TryParse(dateText, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset parsedDate))
            {
                data.DateTime = parsedDate.ToUniversalTime();
            }
        }

        // The XMP decoder runs after the EXIF-style fields, so anything it writes lands last.
        _xmpDecoder.Decode(image, data, logFields);

        // Dimensions are zeroed last, so neither decoder can reset them for .dng files.
        if (string.Equals(Path.GetExtension(path), ".dng", StringComparison.OrdinalIgnoreCase))
        {
            data.Width = 0;
            data.Height = 0;
        }

        return data;
    }

    /// <summary>
    /// Matches the first field whose name ends in "-" plus name, case-insensitively: "Make" matches
    /// a name such as "exif-ifd0-Make", and "Title" does not match "XPTitle". Text from the last
    /// '(' on is removed, so "Holiday (ASCII, 8 components)" becomes "Holiday". A first match that
    /// is not a string returns null without checking later fields.
    /// </summary>
    private string GetField(NetVips.Image image, string[] allFields, string name)
    {
        var suffix = "-" + name;

        foreach (var field in allFields)
        {
            if (field.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
            {
                var data = image.Get(field) as string;

                if (data is not null)
                {
                    var index = data.LastIndexOf('(');
                    if (index != -1)
                    {
                        data = data[..index].Trim();
                    }
                }

                return data;
            }
        }

        return null;
    }

    /// <summary>
    /// Reads the "orientation" metadata and maps the EXIF values 1 to 8 onto ImageOrientation.
    /// Other values, or a VipsException from the read, give null.
    /// </summary>
    private ImageOrientation? GetImageOrientation(NetVips.Image image)
    {
        try
        {
            var value = image.Get("orientation");
            if (value is null)
            {
                return null;
            }

            int[] range = [1, 2, 3, 4, 5, 6, 7, 8];
            var exifOrientation = (int)value;
            if (range.Contains(exifOrientation))
            {
                return (ImageOrientation)exifOrientation;
            }

            return null;
        }
        catch (VipsException)
        {
            return null;
        }
    }
}
