/*
 * Converts the library's MediaStream model into the typed stream classes. The first test goes
 * through AsBaseStream, which returns a VideoStream for a video stream. It expects the codec
 * alias, index, title, level, size, pixel format, time base, frame rate and bit rate to carry over
 * with no parsing errors. The second test calls StreamParser directly and expects a false result,
 * with each unparsable property named in ParsingErrors and its value left Unknown or null.
 */
using Emby.Media.Common.DataConversion;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;
using Xunit;

namespace Tests.EmbyMediaModel
{
    public class MediaStreamTests
    {
        [Fact]
        public void LibraryStreamBecomesVideoStream()
        {
            var source = new MediaStream
            {
                Type = MediaStreamType.Video, Index = 3, Codec = "avc", Profile = "High", Level = 4.1, Title = "Main",
                PixelFormat = "yuv420p", Width = 1920, Height = 1080, TimeBase = "1/90000", RealFrameRate = 25f, BitRate = 8000000
            };

            var video = Assert.IsType<VideoStream>(source.AsBaseStream());

            // The source codec "avc" is expected to resolve to h264 through the alias lookup.
            Assert.Equal(VideoMediaTypes.h264, video.VideoCodec);
            Assert.Equal(3, video.Index);
            Assert.Equal("Main", video.Title);
            // Level is a double (4.1) on the source and a string on the result.
            Assert.Equal("4.1", video.Level);
            Assert.Equal(new Resolution(1920, 1080), video.VideoSize);
            Assert.Equal(ColorFormats.yuv420p, video.PixelFormat.ColorFormat);
            Assert.Equal("1/90000", video.TimeBase.ToString());
            Assert.Equal(new Rational(25, 1), video.RealFrameRate);
            Assert.Equal(8000000, (long)video.BitRate.Value);
            Assert.Null(video.ParsingErrors);
        }

        [Fact]
        public void UnparsableValuesAreRecorded()
        {
            // yuv420p10 is expected to parse, so only the codec and the time base become errors.
            var source = new MediaStream { Type = MediaStreamType.Video, Codec = "nocodec", TimeBase = "1/x", PixelFormat = "yuv420p10" };
            var video = new VideoStream(source);

            Assert.False(StreamParser.ParseStreamProperties(source, video));

            Assert.Equal(VideoMediaTypes.Unknown, video.VideoCodec);
            Assert.Null(video.TimeBase);
            Assert.Contains("nocodec", video.ParsingErrors);
            Assert.Contains("TimeBase", video.ParsingErrors);
            Assert.DoesNotContain("PixelFormat", video.ParsingErrors);
        }
    }
}
