/*
 * Runs the server's hardware detection against JSON device files and checks which hardware codecs
 * the codec manager lists afterwards. Detect writes the file into a fresh temp folder and exports
 * its path in FFDETECT_DEVICE_FILE. It then switches the ffmpeg configuration to the custom detect
 * program in the test output folder and runs the exported HardwareDetectionScheduledTask. Finally
 * it keeps only the hardware video codecs. Gpu fills the JSON templates into device entries. Later
 * tests use the detected codecs directly to match encoders to decoders, build an ffmpeg command
 * line and read the provider's captured output after a failure. The variable and configuration are
 * process-wide, so each Detect call overrides the previous one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Codecs.Nvidia;
using Emby.Codecs.Nvidia.Codecs.Parameters;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Containers;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Tasks;
using Tests.Common;
using Xunit;

namespace Tests.EmbyCodecs
{
    /// <summary>
    /// Hardware detection as the program runs it: the detect path points at the ffdetect stand-in (stubs/FfDetect),
    /// which prints the GPUs of the device file that FFDETECT_DEVICE_FILE names; Emby.Server.MediaEncoding's hardware detection task runs
    /// the codec providers. Using the codecs stays behind the licence check, so the command-line test calls them directly.
    /// </summary>
    [Collection("server")]
    public class CodecDetectionTests
    {
        /// <summary>
        /// Template for one entry of the nvencdec section; {0} becomes the device index and also
        /// goes into the device name. The text is valid JSON only after Gpu replaces {0}, since the
        /// placeholder stands where a number must be.
        /// </summary>
        private const string NvGpu = @"{""DeviceIndex"":{0},""DeviceInfo"":{""Name"":""GPU {0}"",""ComputeCapMajor"":7,""ComputeCapMinor"":5},
            ""Decoders"":[{""CodecName"":""h264"",""IsSupported"":1,""BitDepth"":8,""MinWidth"":48,""MinHeight"":16,""MaxWidth"":4096,""MaxHeight"":4096,""MaxMacroBlocks"":65536}],
            ""Encoders"":[{""CodecName"":""h264"",""MaxLevel"":51,""Profiles"":[{""ProfileGuid"":""60B5C1D4-67FE-4790-94D5-C4726D7B6E6D""},{""ProfileGuid"":""E7CBC309-4F7A-4b89-AF2A-D537C92BE310""}]}]}";

        /// <summary>
        /// Template for one entry of the qsvencdec section; {0} is the device index, also used in
        /// the PCI path and the render node, and {1} is the device id.
        /// </summary>
        private const string QsvGpu = @"{""DeviceIndex"":{0},""DeviceInfo"":{""VendorId"":32902,""DeviceId"":{1},""VendorName"":""Intel"",""DeviceName"":""[Iris Xe]"",
            ""DevPath"":""/sys/devices/pci0000:00/0000:00:02.{0}"",""DrmRender"":""/dev/dri/renderD12{0}"",""IsEnabled"":1,""ApiVersionMajor"":1,""ApiVersionMinor"":35},
            ""Decoders"":[{""CodecName"":""h264"",""Profiles"":[{""ProfileName"":""MFX_PROFILE_AVC_MAIN""}]}],
            ""Encoders"":[{""CodecName"":""h264"",""Profiles"":[{""ProfileName"":""MFX_PROFILE_AVC_MAIN""}]}]}";

        /// <summary>
        /// Entry for the vaencdec section with fixed values, so it is used as it stands without
        /// Gpu; it also lists one supported filter.
        /// </summary>
        private const string VaGpu = @"{""DeviceIndex"":0,""DeviceInfo"":{""VendorName"":""AMD"",""DeviceName"":""[Radeon]"",""DevPath"":""/sys/devices/pci0000:00/0000:03:00.0"",""DrmRender"":""/dev/dri/renderD128"",""IsEnabled"":1},
            ""Decoders"":[{""CodecName"":""h264"",""CodecProfile"":""H264_MAIN"",""MaxWidth"":4096,""MaxHeight"":4096,""ColorFormats"":""nv12""}],
            ""Encoders"":[{""CodecName"":""h264"",""CodecProfile"":""H264_MAIN"",""ColorFormats"":""nv12""}],""Filters"":[{""FilterId"":8,""IsSupported"":true}]}";

        private readonly ServerFixture server;

        public CodecDetectionTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Replaces {0}, {1} and so on by the text of the values; string.Format cannot be used here
        /// because it would throw on the JSON braces. Example: Gpu(QsvGpu, 1, 0x46) puts 1 for {0}
        /// and 70 for {1}, because an int's ToString is decimal.
        /// </summary>
        private static string Gpu(string template, params object[] values)
        {
            for (var i = 0; i < values.Length; i++) template = template.Replace("{" + i + "}", values[i].ToString());
            return template;
        }

        /// <summary>Writes the device file, points the detect path at the stand-in and runs the hardware detection task.</summary>
        private async Task<List<VideoCodecBase>> Detect(string devicesJson)
        {
            // A new temporary folder on each call, so a run never reads an earlier device file.
            var file = Path.Combine(Directory.CreateTempSubdirectory("ffdetect").FullName, "devices.json");
            File.WriteAllText(file, devicesJson);
            // The detect program takes the device file path from this variable, which is set for
            // the whole process.
            Environment.SetEnvironmentVariable("FFDETECT_DEVICE_FILE", file);
            // The cast gives the writable configuration; the in-memory change is what the task
            // below runs with.
            var config = (FfmpegConfiguration)server.Host.Resolve<IFfmpegManager>().FfmpegConfiguration;
            config.UseCustomDetectPath = true;
            // The detect program lies beside the test assembly, with an .exe name on Windows.
            config.CustomDetectPath = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "ffdetect.exe" : "ffdetect");

            // Single requires exactly one exported detection task; running it makes the codec
            // providers detect again.
            await server.Host.GetExports<IScheduledTask>().OfType<HardwareDetectionScheduledTask>().Single().Execute(CancellationToken.None, new Progress<double>());
            // Only hardware codecs are kept, so the machine's software codecs do not affect the
            // expected lists.
            return server.Host.Resolve<ICodecManager>().GetVideoCodecs().Where(c => c.IsHardwareCodec).ToList();
        }

        /// <summary>
        /// Each row pairs a device file with the expected "Direction FrameworkCodec" strings in
        /// ordinal order, so "Decoder h264" comes before "Decoder h264_cuvid".
        /// </summary>
        public static TheoryData<string, string[]> Vendors => new()
        {
            { "{\"nvencdec\":[" + Gpu(NvGpu, 0) + "]}", new[] { "Decoder h264", "Decoder h264_cuvid", "Encoder h264_nvenc" } },
            { "{\"vaencdec\":[" + VaGpu + "]}", new[] { "Decoder h264_vaapi", "Encoder h264_vaapi" } },
            // The second Intel GPU (device id 0x46) is on the Linux blacklist and gives no codecs.
            { "{\"qsvencdec\":[" + Gpu(QsvGpu, 0, 0x9a49) + "," + Gpu(QsvGpu, 1, 0x46) + "]}", new[] { "Decoder h264_qsv", "Encoder h264_qsv" } },
            // A decoder listed without profiles is made with none, and the device's encoder still follows.
            { "{\"qsvencdec\":[" + Gpu(QsvGpu, 0, 0x9a49).Replace("\"Decoders\":[{\"CodecName\":\"h264\",\"Profiles\":[{\"ProfileName\":\"MFX_PROFILE_AVC_MAIN\"}]}]", "\"Decoders\":[{\"CodecName\":\"h264\"}]") + "]}", new[] { "Decoder h264_qsv", "Encoder h264_qsv" } },
        };

        [Theory]
        [MemberData(nameof(Vendors))]
        public async Task OneGpuGivesItsCodecs(string devices, string[] expected)
        {
            // This machine's ffmpeg has no QuickSync: the build that the detection filters by is made to list it.
            if (server.Host.Resolve<IFfmpegManager>().FfmpegCapabilities == null) await Detect("{}");
            // If the capabilities were still null, the empty detection above loaded them; the
            // additions below change this same object in place, so the next detection sees them.
            var caps = server.Host.Resolve<IFfmpegManager>().FfmpegCapabilities;
            caps.HardwareAccelerations.AddCap(new FfmpegCapabilities.CapabilityInfo("qsv", "qsv", null));
            caps.VideoDecoders.AddCap(new FfmpegCapabilities.CapabilityInfo("h264_qsv", "H264 QSV", null));
            caps.VideoEncoders.AddCap(new FfmpegCapabilities.CapabilityInfo("h264_qsv", "H264 QSV", null));

            var codecs = await Detect(devices);

            // The codecs are compared as one sorted sequence, so an extra codec or a missing one
            // fails just as a renamed one does.
            Assert.Equal(expected, codecs.Select(c => c.Direction + " " + c.FrameworkCodec).OrderBy(s => s, StringComparer.Ordinal));
            // Every detected H.264 encoder must offer the main profile, whichever form its section
            // of the device file uses to list profiles.
            Assert.All(codecs.OfType<VideoEncoderH264Base>(), e => Assert.Contains(AvcProfiles.AvcProfileMain, e.SupportedProfiles));
        }

        [Fact]
        public async Task EncoderRefusesADecoderOfAnotherGpu()
        {
            // Two GPUs of the same kind each give their own codecs, told apart by the adapter
            // index in their codec info.
            var codecs = await Detect("{\"nvencdec\":[" + Gpu(NvGpu, 0) + "," + Gpu(NvGpu, 1) + "]}");
            // Single fails unless exactly one encoder sits on adapter 0.
            var encoder = codecs.OfType<VideoEncoderBase>().Single(e => ((INvidiaCodec)e).NvidiaCodecInfo.DeviceInfo.Adapter == 0);
            // ToDictionary throws if two h264 decoders share an adapter, so this line also checks
            // that there is one decoder per GPU.
            var decoders = codecs.OfType<VideoDecoderBase>().Where(d => d.FrameworkCodec == "h264").ToDictionary(d => ((INvidiaCodec)d).NvidiaCodecInfo.DeviceInfo.Adapter);
            var log = new ValidationLog(server.Host.Resolve<ILogManager>().GetLogger("test"));

            // Both checks use the same empty demands; only the decoder's adapter differs between
            // them.
            Assert.True(encoder.SupportsDecoder(new DemandsList(null), decoders[0], log));
            Assert.False(encoder.SupportsDecoder(new DemandsList(null), decoders[1], log));
        }

        [Fact]
        public async Task NvencTranscodeWritesTheHardwareOptions()
        {
            // A single GPU at index 1, so the device options must carry index 1 (cuda=cu1:1), not
            // 0.
            var codecs = await Detect("{\"nvencdec\":[" + Gpu(NvGpu, 1) + "]}");
            var encoder = (VideoEncoderH264Base)codecs.OfType<VideoEncoderBase>().Single();
            var decoder = codecs.OfType<VideoDecoderBase>().Single(d => d.FrameworkCodec == "h264");
            var parameters = (EncoderParametersH264Nvidia)encoder.CreateEncoderParameters(default);
            parameters.NvidiaPreset = h264_nvenc.presetEnum.p4; // ffmpeg's value 15
            var command = new FfmpegCommand();
            // An input with one video stream; its Video0 is mapped to the encoder on the output.
            var input = command.AddInput(new InputStreamContainer(new StreamBase[] { new VideoStream() }) { Url = "in.mkv" });
            command.AddOutput("out.ts", null, null).MapInputStream(input.Video0, encoder.CreateFfmpegEncoder());
            var demands = new DemandsList(null);
            // The requested bitrate of 4000000 comes back as -b:v and -maxrate, and twice that,
            // 8000000, as -bufsize.
            demands.Add(new VideoOutputDemand { AcceptedProfiles = new[] { "main" }, RequestedBitRate = 4000000, ForceKeyframesExpression = "expr:gte(t,n_forced*3)" });

            // keepAtHardware true asks for decoded frames to stay in GPU memory, which shows up as
            // -hwaccel_output_format:v:0 cuda.
            Assert.True(decoder.SetupVideoDecoder(demands, command, input.Video0, true));
            Assert.True(encoder.SetEncoderParameters(command, parameters, demands));
            Assert.True(encoder.CommandGenerator.SetupHardwareDeviceForFiltering(encoder, parameters, command));

            var line = command.BuildCommandLine();
            // Each part is checked as a substring, so the order of options on the line is not
            // tested; the whole line serves as the failure message.
            foreach (var part in new[] { "-init_hw_device cuda=cu1:1", "-filter_hw_device cu1", "-hwaccel:v:0 cuda", "-hwaccel_output_format:v:0 cuda", "-c:v:0 h264_nvenc", "-preset:v:0 15", "-forced-idr:v:0 1", "-b:v:0 4000000", "-maxrate:v:0 4000000", "-bufsize:v:0 8000000" })
            {
                Assert.True(line.Contains(part), line);
            }
        }

        [Fact]
        public async Task FailingHelperGivesNoCodecsAndItsOutput()
        {
            // A device file that is no JSON makes the helper fail with exit code 1.
            var codecs = await Detect("{\"nvencdec\": [");

            // A failed helper leaves no hardware codecs, while the provider keeps the exit code
            // and standard error.
            Assert.Empty(codecs);
            // Single requires exactly one exported NvidiaCodecProvider.
            var output = server.Host.GetExports<ICodecProvider>().OfType<NvidiaCodecProvider>().Single().DetectionOutput;
            Assert.Equal(1, output.ExitCode);
            Assert.Contains("cannot read device file", output.StandardError);
        }
    }
}
