/*
 * Tests the LibVips image encoder on real files that NetVips writes into a fresh temp folder,
 * which Dispose deletes. The constructor wires the encoder into a core ImageProcessor: the encoder
 * is given the processor, and the processor's ImageEncoder is then set to the encoder. Make writes
 * solid-colour images of a chosen size. The tests encode, rotate, collage and read metadata from
 * such files, then check sizes and pixel values through NetVips or the encoder's GetImageSize.
 */
using System;
using System.IO;
using System.Text;
using Emby.Drawing.LibVips;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using NetVips;
using Xunit;

namespace Tests.EmbyDrawingLibVips
{
    public class LibVipsImageProcessorTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _dir = Directory.CreateTempSubdirectory("vips").FullName;
        private readonly LibVipsImageProcessor _encoder;

        public LibVipsImageProcessorTests()
        {
            // As the start joins it: the core's image processor is handed the encoder.
            var imageProcessor = new ImageProcessor();
            _encoder = new LibVipsImageProcessor(new LogManager().GetLogger("LibVips"), imageProcessor, new ManagedFileSystem(), new ServerApplicationPaths(_dir));
            // Processor and encoder refer to each other, so this setter can only run once the
            // encoder exists.
            imageProcessor.ImageEncoder = _encoder;
        }

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Writes a width x height image with one band per value in rgb, every pixel set to that
        /// colour; the file type follows the extension.
        /// </summary>
        private string Make(string name, int width, int height, params double[] rgb)
        {
            var path = Path.Combine(_dir, name);
            using var black = NetVips.Image.Black(width, height);
            // NewFromImage on the black image gives a constant image of the given band values at
            // the same size.
            using var image = black.NewFromImage(rgb);
            image.WriteToFile(path);
            return path;
        }

        [Theory]
        [InlineData(ImageFormat.Webp, 90)]
        [InlineData(ImageFormat.Png, 100)]
        [InlineData(ImageFormat.Jpg, 90)]
        [InlineData(ImageFormat.Gif, 90)]
        [InlineData(ImageFormat.Avif, 60)]
        public void EncodeImage_ScalesToMaxWidthInFormat(ImageFormat format, int quality)
        {
            // A 300x200 input with MaxWidth 150 keeps its aspect ratio: 200 * 150 / 300 gives
            // 150x100.
            var input = Make("in.png", 300, 200, 200, 40, 40);
            // The output sits in a subfolder that does not exist yet.
            var output = Path.Combine(_dir, "out", "image." + format.ToString().ToLowerInvariant());
            var options = new ImageProcessingOptions { Image = new ItemImageInfo { Path = input }, MaxWidth = 150 };

            // When a new file is written, the returned path is the output path.
            Assert.Equal(output, _encoder.EncodeImage(input, output, false, null, quality, options, format));

            var (size, _) = _encoder.GetImageSize(output);
            Assert.Equal((150d, 100d), (size.Width, size.Height));
        }

        [Fact]
        public void EncodeImage_ExplicitWidthEnlarges_DefaultOptionsKeepOriginal()
        {
            var input = Make("in.png", 300, 200, 0, 0, 0);
            var output = Path.Combine(_dir, "big.jpg");

            // Width 600 on a 300-wide input enlarges it.
            _encoder.EncodeImage(input, output, false, null, 90, new ImageProcessingOptions { Image = new ItemImageInfo { Path = input }, Width = 600 }, ImageFormat.Jpg);
            Assert.Equal(600d, _encoder.GetImageSize(output).ImageSize.Width);

            // MaxWidth 400 is above the 300 width, so this case needs no scaling.
            var same = new ImageProcessingOptions { Image = new ItemImageInfo { Path = input }, MaxWidth = 400 };
            // The orientation read from the file (top-left) stands in for the unknown one: no rotation, no new file.
            Assert.Equal(input, _encoder.EncodeImage(input, Path.Combine(_dir, "x.jpg"), true, null, 90, same, ImageFormat.Jpg));
        }

        /// <summary>
        /// 67x100 is the upright 200x300 image shrunk to a height of 100 (200 * 100 / 300 = 66.7,
        /// rounded to 67); without turning, the stored 300x200 gives 150x100.
        /// </summary>
        [Theory]
        [InlineData(true, 67, 100)]
        [InlineData(false, 150, 100)]
        public void EncodeImage_TurnsAnExifRotatedPhotoOnlyWhenAsked(bool autoOrient, int width, int height)
        {
            // Stored 300x200 with EXIF orientation 6: upright it is 200x300.
            var input = Path.Combine(_dir, "rotated.jpg");
            using (var black = NetVips.Image.Black(300, 200))
            using (var image = black.NewFromImage(200, 40, 40).Mutate(m => m.Set(GValue.GIntType, "orientation", 6)))
            {
                image.Jpegsave(input);
            }

            var output = Path.Combine(_dir, "upright.jpg");
            var options = new ImageProcessingOptions { Image = new ItemImageInfo { Path = input }, MaxWidth = 150 };

            // RightTop is passed as the orientation, matching the tag written into the file.
            Assert.Equal(output, _encoder.EncodeImage(input, output, autoOrient, ImageOrientation.RightTop, 90, options, ImageFormat.Jpg));
            var (size, _) = _encoder.GetImageSize(output);
            Assert.Equal(((double)width, (double)height), (size.Width, size.Height));
        }

        [Fact]
        public void CreateImageCollage_SquareFillsColumnByColumn()
        {
            // Four solid colours, one per image, so each part of the collage can be identified by
            // its pixel values.
            var colours = new[] { new double[] { 255, 0, 0 }, new double[] { 0, 255, 0 }, new double[] { 0, 0, 255 }, new double[] { 255, 255, 255 } };
            var images = new ItemImageInfo[4];
            for (var i = 0; i < 4; i++)
            {
                // Each source is 120x80, smaller than its collage slot.
                images[i] = new ItemImageInfo { Path = Make(i + ".png", 120, 80, colours[i]) };
            }

            var output = Path.Combine(_dir, "collage", "square.png");
            // A square 400x400 output with four images gives a 2x2 grid.
            _encoder.CreateImageCollage(new ImageCollageOptions { Width = 400, Height = 400, OutputPath = output, Images = images });

            using var collage = NetVips.Image.NewFromFile(output);
            Assert.Equal((400, 400), (collage.Width, collage.Height));
            // Top-left, bottom-left, top-right, bottom-right.
            Assert.Equal(new double[] { 255, 0, 0, 255 }, collage.Getpoint(100, 100));
            Assert.Equal(new double[] { 0, 255, 0, 255 }, collage.Getpoint(100, 300));
            Assert.Equal(new double[] { 0, 0, 255, 255 }, collage.Getpoint(300, 100));
            Assert.Equal(new double[] { 255, 255, 255, 255 }, collage.Getpoint(300, 300));

            var row = Path.Combine(_dir, "collage", "row.jpg");
            // A 1000x600 output with the same four images is laid out as one row instead.
            _encoder.CreateImageCollage(new ImageCollageOptions { Width = 1000, Height = 600, OutputPath = row, Images = images });
            using var rowImage = NetVips.Image.NewFromFile(row);
            Assert.Equal((1000, 600), (rowImage.Width, rowImage.Height));
            // The fourth slot starts at x 753, 235 wide, from y 7, 420 high.
            Assert.True(rowImage.Getpoint(870, 200)[0] > 240);
        }

        [Fact]
        public void CreateImageCollage_TakesAnExifRotatedPhoto()
        {
            // A camera photo stored 2000x1500 with EXIF orientation 6, as the library's refresh records it.
            var input = Path.Combine(_dir, "camera.jpg");
            using (var black = NetVips.Image.Black(2000, 1500))
            using (var image = black.NewFromImage(255, 0, 0).Mutate(m => m.Set(GValue.GIntType, "orientation", 6)))
            {
                image.Jpegsave(input);
            }

            var output = Path.Combine(_dir, "collage", "rotated.png");
            // The orientation reaches the collage through ItemImageInfo and matches the tag in the
            // file.
            var images = new[] { new ItemImageInfo { Path = input, Orientation = ImageOrientation.RightTop } };
            _encoder.CreateImageCollage(new ImageCollageOptions { Width = 400, Height = 400, OutputPath = output, Images = images });

            using var collage = NetVips.Image.NewFromFile(output);
            // The point must come out red; above 240 allows for JPEG and resampling loss.
            Assert.True(collage.Getpoint(100, 100)[0] > 240);
        }

        [Fact]
        public void GetImageData_ReadsExifAndXmp()
        {
            // XMP packet with a title and three keywords, one of which is only a space.
            const string xmp = "<?xpacket begin=\"\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">"
                + "<rdf:Description xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">Harbour</rdf:li></rdf:Alt></dc:title>"
                + "<dc:subject><rdf:Bag><rdf:li>sea</rdf:li><rdf:li> </rdf:li><rdf:li>boats</rdf:li></rdf:Bag></dc:subject></rdf:Description></rdf:RDF></x:xmpmeta><?xpacket end=\"w\"?>";
            using var black = NetVips.Image.Black(64, 48);
            using var image = black.NewFromImage(90, 90, 90).Mutate(m =>
            {
                m.Set(GValue.GStrType, "exif-ifd0-ImageDescription", "Boats at dawn");
                m.Set(GValue.GStrType, "exif-ifd0-Make", "Canon");
                m.Set(GValue.GStrType, "exif-ifd0-Model", "EOS 5D");
                // DateTimeOriginal in the EXIF colon form, with no time zone.
                m.Set(GValue.GStrType, "exif-ifd2-DateTimeOriginal", "2024:05:06 12:30:00");
                // The XMP packet is stored as raw UTF-8 bytes under xmp-data.
                m.Set(GValue.BlobType, "xmp-data", Encoding.UTF8.GetBytes(xmp));
            });
            var path = Path.Combine(_dir, "photo.jpg");
            image.Jpegsave(path);

            var data = _encoder.GetImageData(path);

            Assert.Equal((64, 48), (data.Width, data.Height));
            Assert.Equal(("Harbour", "Boats at dawn", "Canon", "EOS 5D"), (data.Title, data.Description, data.CameraMake, data.CameraModel));
            // Compared as local time, since the EXIF value carries no zone.
            Assert.Equal(new DateTime(2024, 5, 6, 12, 30, 0), data.DateTime.Value.LocalDateTime);
            // The blank keyword is dropped, leaving two keywords in source order.
            Assert.Equal(new[] { "sea", "boats" }, data.Keywords);
        }
    }
}
