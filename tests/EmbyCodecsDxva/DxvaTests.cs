/*
 * Exercises the DXVA codec parts without a GPU. It covers decoder creation from decoder ids, the
 * colour-format maps, the resolution lists used for checking and the ffmpeg options written for
 * hardware decoding. Device builds a fixed device description in which only the DX11 flag varies.
 * Each test builds its objects directly and checks the results, with a logger that discards its
 * output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Emby.Codecs.Dxva.Codecs;
using Emby.Codecs.Dxva.CodecsDx11;
using Emby.Codecs.Dxva.Detection;
using Emby.Codecs.Dxva.Info;
using Emby.Codecs.Dxva.Interfaces;
using Emby.Codecs.Dxva.Mappings;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Containers;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using Xunit;
using DxgiFormat = SharpDX.DXGI.Format;

namespace Tests.EmbyCodecsDxva
{
    public class DxvaTests
    {
        /// <summary>
        /// Logger that writes to TextWriter.Null, so its output is discarded.
        /// </summary>
        private static readonly ILogger Log = new Logger("dxva", TextWriter.Null);

        /// <summary>
        /// Adapter index 1 shows up in the codec names, as in "DXVA2 GPU [1] - ".
        /// </summary>
        private static DxvaDeviceInfo Device(bool isDx11) =>
            new DxvaDeviceInfo(1, 0x1234, "id", "GPU(R)", null, 0x10de, "gpu", CodecDeviceCapabilities.None, isDx11);

        [Fact]
        public void EverySupportedDecoderGuidBecomesADecoderOfItsMediaType()
        {
            // The same checks run for the DXVA2 creator and the DX11 one, each with a fresh list
            // of codecs to append to.
            foreach (var isDx11 in new[] { false, true })
            {
                var codecs = new List<ICodecBase>();
                var creator = isDx11 ? new DecoderCreatorDx11(Log, Device(true), codecs) : new DecoderCreator(Log, Device(false), codecs);
                // Each created decoder is appended to the list, so codecs.Last() is the decoder
                // just made.
                foreach (var id in DecoderCreator.SupportedDecoders)
                {
                    // As the detectors do: the driver's GUID gives the id, the id its media type.
                    Assert.Equal(id, DecoderIds.Unknown.FindByRelatedGuid(id.GetFirstRelatedGuid()).Single());
                    var mediaType = DecoderMaps.DecoderMediaTypeMap[id];
                    // The resolution map holds only this id, at 1920x1080, and that width becomes
                    // the decoder's MaxWidth.
                    var resolutions = new Dictionary<DecoderIds, Resolution> { { id, new Resolution(1920, 1080) } };
                    Assert.True(creator.CreateCodec(mediaType, resolutions, new List<ColorFormats> { ColorFormats.yuv420p }), id.ToString());
                    var decoder = (VideoDecoderBase)codecs.Last();
                    Assert.Equal(1920, decoder.MaxWidth);
                    Assert.Equal(isDx11 ? SecondaryFrameworks.D3d11va : SecondaryFrameworks.DxVa, decoder.SecondaryFramework);
                    // The default priority depends on the kind: 19 for DX11 decoders and 9 for
                    // DXVA2 ones.
                    Assert.Equal(isDx11 ? 19 : 9, decoder.DefaultPriority);
                }

                // codecs[0] is the decoder of the first supported id; decoder names begin with the
                // API kind and the adapter index.
                Assert.StartsWith(isDx11 ? "DX11VA GPU [1] - " : "DXVA2 GPU [1] - ", codecs[0].Name);
                // H.263 is refused, with CreateCodec returning false, even though a resolution and
                // a decoder id are given.
                Assert.False(creator.CreateCodec(VideoMediaTypes.h263, new Dictionary<DecoderIds, Resolution> { { DecoderIds.DXVA2_ModeH263_A, new Resolution(720, 576) } }, new List<ColorFormats>()));
            }
        }

        [Fact]
        public void ColorMapsFindFormatsByFourCcAndMapP010ToTheValueTheSkipTests()
        {
            Assert.Equal(WindowsColorFormats.NV12, ColorMaps.GetFormatGuidFromFormatId(0x3231564E)); // 'NV12'
            Assert.Equal(WindowsColorFormats.P010, ColorMaps.GetFormatGuidFromFormatId(0x30313050)); // 'P010'
            Assert.Null(ColorMaps.GetFormatGuidFromFormatId(22)); // D3DFMT_X8R8G8B8, no video format
            // P010 maps to yuv420p10 both in the Windows format map and in the DXGI map checked
            // below.
            Assert.Equal(ColorFormats.yuv420p10, ColorMaps.ColorMap[WindowsColorFormats.P010]);
            Assert.Equal((ColorFormats.yuv422p10, ColorFormats.yuv422p16), (ColorMaps.ColorMap[WindowsColorFormats.P210], ColorMaps.ColorMap[WindowsColorFormats.P216]));
            Assert.Equal(ColorFormats.yuv420p10, ColorMaps.DxgiColorMap[DxgiFormat.P010]);
            // A DXGI format with no video meaning is present in the map as Unknown; the indexer
            // would throw if it were missing.
            Assert.Equal(ColorFormats.Unknown, ColorMaps.DxgiColorMap[DxgiFormat.BC6H_Uf16]);
        }

        [Fact]
        public void ResolutionsToCheckComeFromLevelsOrTheDefaultList()
        {
            // For H.264 the list is derived from levels.
            var avc = Resolutions.GetResolutionsToCheck(VideoMediaTypes.h264);
            Assert.NotEmpty(avc);
            Assert.All(avc, r => Assert.True(r.Width >= 640));
            // Comparing with a sorted, distinct copy checks the order and the absence of repeats
            // in one step.
            Assert.Equal(avc.OrderBy(r => r).Distinct(), avc);

            var vc1 = Resolutions.GetResolutionsToCheck(VideoMediaTypes.vc1);
            // VC-1 runs from 720x480 up to 3840x2160.
            Assert.Equal(new Resolution(720, 480), vc1[0]);
            Assert.Equal(new Resolution(3840, 2160), vc1.Last());

            var mpeg2 = Resolutions.GetResolutionsToCheck(VideoMediaTypes.mpeg2video);
            // MPEG-2 uses the default list, with the entries under 640 wide dropped.
            Assert.Equal(Resolutions.DefaultCheckList.Where(r => r.Width >= 640), mpeg2);
        }

        /// <summary>
        /// The rows are DXVA2 kept at hardware, DX11 kept at hardware and DX11 not kept. Keeping
        /// frames at hardware adds a named device, dev1 at index 1, and an output format. Without
        /// it, only the device index is passed and no output format is set.
        /// </summary>
        [Theory]
        [InlineData(false, true, "dxva2", "dxva2=dev1:1", "dev1", "dxva2_vld")]
        [InlineData(true, true, "d3d11va", "d3d11va=dev1:1", "dev1", "d3d11")]
        [InlineData(true, false, "d3d11va", null, "1", null)]
        public void DecoderCommandsWriteHwaccelIntoTheFfmpegCommand(bool isDx11, bool keepAtHardware, string hwaccel, string initDevice, string device, string outputFormat)
        {
            // Codec info with no GUIDs and no colour formats; the decoder commands object chooses
            // the API, and its CommandGenerator writes the ffmpeg options.
            var info = new DxvaCodecInfo("DXVA", new Guid[0], Device(isDx11), new List<ColorFormats>(),
                isDx11 ? new Dx11vaDecoderCommands() : new DxVaDecoderCommands());
            var profiles = new AvcProfileWithLevelList();
            VideoDecoderBase decoder = isDx11 ? new VideoDecoderH264Dx11va(info, profiles) : new VideoDecoderH264Dxva(info, profiles);
            var command = new FfmpegCommand();
            var input = command.AddInput(new InputStreamContainer(new StreamBase[] { new VideoStream() }) { Url = "in.mkv" });

            Assert.True(info.CommandGenerator.SetupVideoDecoder(decoder, command, input.Video0, keepAtHardware));

            var args = command.BuildArguments();
            // Returns the value after the first argument that equals name or starts with name plus
            // a colon, so stream-qualified forms like -hwaccel:v:0 match; returns null when the
            // option is absent.
            string Arg(string name) => args.SkipWhile(a => a != name && !a.StartsWith(name + ":")).Skip(1).FirstOrDefault();
            Assert.Equal(hwaccel, Arg("-hwaccel"));
            Assert.Equal(initDevice, Arg("-init_hw_device"));
            Assert.Equal(device, Arg("-hwaccel_device"));
            Assert.Equal(outputFormat, Arg("-hwaccel_output_format"));
            // Every row uses a single decoding thread.
            Assert.Equal("1", Arg("-threads"));
        }
    }
}
