/*
 * Deserializes ffprobe-style JSON into ProbeResult and ProbeStream, then converts each probe
 * stream with AsBaseStream into a typed stream chosen by codec_type. The video case checks values
 * that are derived rather than copied: bit depth, the HDR range from the transfer function, and
 * the Dolby Vision type and subtype from the side-data record. Further tests cover packet offsets
 * beyond the 32-bit range and how the transfer function and side data together select the HDR
 * kind.
 */
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.ProbeModel;
using Emby.Media.Model.Streams;
using MediaBrowser.ServerCore;
using Xunit;

namespace Tests.EmbyMediaModel
{
    public class ProbeStreamTests
    {
        /// <summary>
        /// Three streams in index order: HEVC 10-bit video with a Dolby Vision configuration
        /// record, six-channel E-AC-3 audio, and a PGS subtitle; the tags mark the video as default
        /// and English.
        /// </summary>
        private const string Probe = @"{ ""streams"": [
  { ""index"": 0, ""codec_name"": ""hevc"", ""codec_type"": ""video"", ""profile"": ""Main 10"", ""level"": 153,
    ""width"": 3840, ""height"": 2160, ""pix_fmt"": ""yuv420p10le"", ""color_transfer"": ""smpte2084"",
    ""display_aspect_ratio"": ""16:9"", ""r_frame_rate"": ""24000/1001"", ""time_base"": ""1/1000"", ""duration"": ""12.5"",
    ""tags"": { ""language"": ""eng"", ""default"": ""1"" },
    ""side_data_list"": [ { ""side_data_type"": ""DOVI configuration record"", ""dv_profile"": 8, ""dv_bl_signal_compatibility_id"": 1 } ] },
  { ""index"": 1, ""codec_name"": ""eac3"", ""codec_type"": ""audio"", ""sample_rate"": ""48000"", ""channels"": 6,
    ""channel_layout"": ""5.1(side)"", ""sample_fmt"": ""fltp"", ""bit_rate"": ""640000"" },
  { ""index"": 2, ""codec_name"": ""hdmv_pgs_subtitle"", ""codec_type"": ""subtitle"" } ] }";

        [Fact]
        public void ProbeOutputBecomesTypedStreams()
        {
            var result = new JsonSerializer().DeserializeFromString<ProbeResult>(Probe);
            var streams = result.streams.Select(e => e.AsBaseStream()).ToList();

            var video = Assert.IsType<VideoStream>(streams[0]);
            Assert.Equal(VideoMediaTypes.hevc, video.VideoCodec);
            Assert.Equal("Main 10", video.Profile);
            Assert.Equal("153", video.Level);
            Assert.Equal("yuv420p10le", video.PixelFormat.ToString());
            // The JSON has no bit-depth field, so the expected 10 must be derived from the other
            // video fields.
            Assert.Equal(10, video.BitDepth);
            Assert.Equal("24000/1001", video.RealFrameRate.ToString());
            Assert.Equal("16:9", video.AspectRatio.ToString());
            Assert.Equal("HDR", video.VideoRange);
            Assert.Equal(ExtendedVideoTypes.DolbyVision, video.ExtendedVideoType);
            // dv_profile 8 with compatibility id 1 is expected to give subtype profile 8.1.
            Assert.Equal(ExtendedVideoSubtypes.DoviProfile81, video.ExtendedVideoSubtype);
            Assert.True(video.IsDefault);
            Assert.Equal("eng", video.Language);
            Assert.Contains("DOVI", video.SideDataJson.ToString());
            Assert.Null(video.ParsingErrors);

            var audio = Assert.IsType<AudioStream>(streams[1]);
            Assert.Equal(AudioMediaTypes.eac3, audio.AudioCodec);
            Assert.Equal(SampleRates.Sr48000, audio.SampleRate);
            Assert.Equal(SampleFormats.FLTP, audio.SampleFormat);
            Assert.Equal(640000, (long)audio.BitRate.Value);

            var subtitle = Assert.IsType<SubtitleStream>(streams[2]);
            Assert.Equal(SubtitleMediaTypes.hdmv_pgs_subtitle, subtitle.SubtitleCodec);
        }

        [Fact]
        public void PacketOffsetsPastTwoGigabytesAreRead()
        {
            // ffprobe prints a packet's byte offset as a string; this one lies 3 GB into the file.
            var json = @"{ ""packets"": [ { ""codec_type"": ""video"", ""stream_index"": 0, ""pos"": ""3000000000"", ""size"": ""6144"" } ] }";

            var result = new JsonSerializer().DeserializeFromString<ProbeResult>(json);

            // 3000000000 exceeds int.MaxValue (2147483647), so pos has to be held as a long for
            // the value to survive.
            Assert.Equal(3000000000L, result.packets.Single().pos);
        }

        /// <summary>
        /// Rows: smpte2084 (PQ) with HDR10+ side data gives Hdr10Plus, and PQ with other side data
        /// falls back to Hdr10. arib-std-b67 (HLG) gives HyperLogGamma. bt709 gives None even with
        /// HDR10+ side data, so the transfer function decides before the side data does.
        /// </summary>
        [Theory]
        [InlineData("smpte2084", "HDR Dynamic Metadata SMPTE2094-40 (HDR10+)", ExtendedVideoTypes.Hdr10Plus)]
        [InlineData("smpte2084", "Unknown thing", ExtendedVideoTypes.Hdr10)]
        [InlineData("arib-std-b67", null, ExtendedVideoTypes.HyperLogGamma)]
        [InlineData("bt709", "HDR Dynamic Metadata SMPTE2094-40 (HDR10+)", ExtendedVideoTypes.None)]
        public void HdrKindFollowsTransferAndSideData(string transfer, string sideData, ExtendedVideoTypes expected)
        {
            // One video stream with the given transfer function, plus a single side-data entry
            // only when sideData is not null.
            var json = @"{ ""codec_type"": ""video"", ""codec_name"": ""h264"", ""color_transfer"": """ + transfer + @""""
                + (sideData == null ? "" : @", ""side_data_list"": [ { ""side_data_type"": """ + sideData + @""" } ]") + " }";

            var video = (VideoStream)new JsonSerializer().DeserializeFromString<ProbeStream>(json).AsBaseStream();

            Assert.Equal(expected, video.ExtendedVideoType);
        }
    }
}
