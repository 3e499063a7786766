/*
 * Checks the text that FfmpegCommand builds from a graph of inputs, filters, mapped output
 * streams, encoders and muxers. CreateCommand starts each test with one input holding a video
 * stream and an audio stream, with the overwrite flag on. Tests then add outputs, put filter
 * chains or single filters between input and output streams, and set encoder and muxer options.
 * Each test compares the full BuildCommandLine result. Filter outputs are labelled f0, f1 and so
 * on in the order they are added and are mapped by label; unfiltered streams are mapped as
 * input:type:index.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.AudioEncoders;
using Emby.Ffmpeg.Lib.Factories;
using Emby.Ffmpeg.Lib.Muxers;
using Emby.Ffmpeg.Lib.OutputProtocols;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Configuration;
using Emby.Ffmpeg.Model.Configuration.Enums;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Media.Model.Streams;
using Xunit;

namespace Tests.EmbyFfmpeg
{
    public class FfmpegCommandTests
    {
        private static FfmpegCommand CreateCommand(PathEscapingStyle style, string inputPath, out Emby.Ffmpeg.Model.Input.InputFile input)
        {
            // Options.y true renders -y first on the line; tests that do not want it set it back
            // to false.
            var command = new FfmpegCommand(new CommandConfiguration { EscapingStyle = style }) { Options = { y = true } };
            // The input's Video0 and Audio0 refer to these two streams and render as 0:v:0 and
            // 0:a:0.
            input = command.AddInput(new InputStreamContainer(new StreamBase[] { new VideoStream(), new AudioStream() }) { Url = inputPath });
            return command;
        }

        [Fact]
        public void HlsTranscodeRendersInputFilterChainEncodersAndMuxer()
        {
            var command = CreateCommand(PathEscapingStyle.Posix, "/media/in.mkv", out var input);
            // hls_time of six seconds renders as 6, and hls_list_size 0 is still written because
            // it was set.
            var output = command.AddOutput("/tmp/out/main.m3u8", new file(), new hls { hls_time = TimeSpan.FromSeconds(6), hls_list_size = 0 });
            var video = output.MapInputStream(input.Video0);
            var audio = output.MapInputStream(input.Audio0);

            // The chain starts at the input's video stream, and each appended filter takes the
            // previous filter's output.
            var chain = new VideoFilterChainBuilder(command, input.Video0);
            chain.AppendFilter(new scale { WidthAlias = "1280", HeightAlias = "-2" });
            chain.AppendFilter(new yadif { mode = yadif.modeEnum.send_field, parity = yadif.parityEnum.tff });
            // The mapped stream is unhooked from the input and then fed from the chain's last
            // output, so -map names [f1] instead of 0:v:0.
            command.Disconnect(video);
            command.Connect(chain.ChainOutput, video);

            // Encoder options take the stream specifier of their output stream, as in -preset:v:0.
            video.Encoder = new libx264 { preset = "veryfast", crf = 23 };
            video.Options.VideoBitrate = 3000000;
            audio.Encoder = FeatureFactory.CreateAudioEncoder("aac");
            // 3000000 renders as -b:v:0 and 192000 as -ab:a:0.
            audio.Options.AudioBitrate = 192000;

            Assert.Equal(
                "-y -i /media/in.mkv -filter_complex \"[0:v:0]scale=w=1280:h=-2[f0];[f0]yadif=mode=send_field:parity=tff[f1]\" "
                + "-map \"[f1]\" -map 0:a:0 -c:v:0 libx264 -preset:v:0 veryfast -crf:v:0 23 -b:v:0 3000000 -c:a:0 aac -ab:a:0 192000 "
                + "-hls_time 6 -hls_list_size 0 -f hls /tmp/out/main.m3u8",
                command.BuildCommandLine());
        }

        [Fact]
        public void UnsetOptionsAndDisconnectedStreamsAreNotRendered()
        {
            var command = CreateCommand(PathEscapingStyle.Posix, "in.ts", out var input);
            // Flag values are joined with + in the rendered option.
            var output = command.AddOutput("out.ts", null, new mpegts { mpegts_flags = mpegts.mpegts_flagsEnum.resend_headers | mpegts.mpegts_flagsEnum.initial_discontinuity });
            var video = output.MapInputStream(input.Video0);
            var audio = output.MapInputStream(input.Audio0);
            var encoder = new libx264 { preset = "fast", tune = "zerolatency" };
            // Setting preset back to null removes it from the line, while tune stays.
            encoder.preset = null;
            video.Encoder = encoder;
            command.Options.y = false;
            // The disconnected audio stream gets no -map and no audio encoder options.
            command.Disconnect(audio);

            Assert.Equal("-i in.ts -map 0:v:0 -c:v:0 libx264 -tune:v:0 zerolatency -mpegts_flags resend_headers+initial_discontinuity -f mpegts out.ts", command.BuildCommandLine());
        }

        [Fact]
        public void ComparisonFilterReadsTheReferenceOnItsSecondInput()
        {
            var command = CreateCommand(PathEscapingStyle.Posix, "main.mkv", out var main);
            command.Options.y = false;
            var reference = command.AddInput(new InputStreamContainer(new StreamBase[] { new VideoStream() }) { Url = "ref.mkv" });
            // ssim takes the main video on its first input; connecting the reference video to its
            // second input gives [0:v:0][1:v:0].
            var comparison = command.Filters.AddFilter(new ssim(), main.Video0);
            command.Connect(reference.Video0, comparison.Inputs[1]);
            // Output "-" with the null muxer runs the comparison without writing a file.
            command.AddOutput("-", null, new Emby.Ffmpeg.Lib.Muxers.@null()).MapInputStream(comparison.OutputPin0, new libx264());

            Assert.Equal("-i main.mkv -i ref.mkv -filter_complex \"[0:v:0][1:v:0]ssim[f0]\" -map \"[f0]\" -c:v:0 libx264 -f null -", command.BuildCommandLine());
        }

        /// <summary>
        /// Posix double-quotes the path and escapes quotes and $ with backslashes. Shell
        /// single-quotes it and writes an inner ' as '\''. Windows doubles the caret and the
        /// trailing backslash. WindowsNoLiteralCaret leaves the caret as it is.
        /// </summary>
        [Theory]
        [InlineData(PathEscapingStyle.Posix, "/media/My \"Movie\" $1.mkv", "\"/media/My \\\"Movie\\\" \\$1.mkv\"")]
        [InlineData(PathEscapingStyle.Shell, "/media/It's here.mkv", "'/media/It'\\''s here.mkv'")]
        [InlineData(PathEscapingStyle.Windows, "C:\\My Media\\a^b\\", "\"C:\\My Media\\a^^b\\\\\"")]
        [InlineData(PathEscapingStyle.WindowsNoLiteralCaret, "C:\\My Media\\a^b.mkv", "\"C:\\My Media\\a^b.mkv\"")]
        public void PathWithSpacesIsQuotedPerEscapingStyle(PathEscapingStyle style, string path, string expected)
        {
            var command = CreateCommand(style, path, out _);
            // With -y off, only the quoted input remains on the line.
            command.Options.y = false;
            Assert.Equal("-i " + expected, command.BuildCommandLine());
        }

        [Fact]
        public void FeatureFactoryResolvesNamesAndRejectsUnknownOnes()
        {
            Assert.IsType<aac>(FeatureFactory.CreateAudioEncoder("aac"));
            // A name that begins with a digit maps to a class whose name has a leading underscore.
            Assert.IsType<Emby.Ffmpeg.Lib.Muxers._3g2>(FeatureFactory.CreateMuxer("3g2"));
            Assert.IsType<Emby.Ffmpeg.Model.Features.Muxers.DemuxerGeneric>(FeatureFactory.CreateDemuxer("Generic"));
            // Unknown names give null, whereas an enum value outside the defined ones throws.
            Assert.Null(FeatureFactory.CreateAudioEncoder("no_such_encoder"));
            Assert.Null(FeatureFactory.CreateVideoDecoder("no_such_decoder"));
            Assert.Throws<InvalidEnumArgumentException>(() => FeatureFactory.CreateSubtitleEncoder((RegisteredSubtitleEncoders)9999));
        }

        [Fact]
        public void AudioDelayFilterFromFeatureFactoryTakesTheAudioStreamAndFeedsTheOutput()
        {
            var command = CreateCommand(PathEscapingStyle.Posix, "in.mkv", out var input);
            command.Options.y = false;
            // The factory returns the generic filter type; it is cast to adelay to set delays,
            // which renders as delays=500.
            var delay = command.Filters.AddFilter(FeatureFactory.CreateAudioFilter("adelay"), input.Audio0);
            ((Emby.Ffmpeg.Lib.AudioFilters.adelay)delay.Filter).delays = "500";
            // Outputs[0] is cast to an audio source so that the output maps it as audio, giving
            // -c:a:0.
            command.AddOutput("out.mka", null, new matroska()).MapInputStream((Emby.Ffmpeg.Model.Interfaces.IAudioStreamSource)delay.Outputs[0], FeatureFactory.CreateAudioEncoder("aac"));

            Assert.Equal("-i in.mkv -filter_complex \"[0:a:0]adelay=delays=500[f0]\" -map \"[f0]\" -c:a:0 aac -f matroska out.mka", command.BuildCommandLine());
        }

        [Fact]
        public void HistogramAndSceneChangeFiltersFromFeatureFactoryChainBetweenInputAndOutput()
        {
            var command = CreateCommand(PathEscapingStyle.Posix, "in.mkv", out var input);
            command.Options.y = false;
            var chain = new VideoFilterChainBuilder(command, input.Video0);
            ((histeq)chain.AppendFilter(FeatureFactory.CreateVideoFilter("histeq")).Filter).antibanding = histeq.antibandingEnum.strong;
            ((scdet)chain.AppendFilter(FeatureFactory.CreateVideoFilter("scdet")).Filter).threshold = 20;
            // The two factory filters chain as f0 and f1, with each option written by name.
            command.AddOutput("out.mkv", null, new matroska()).MapInputStream(chain.ChainOutput, new libx264());

            Assert.Equal("-i in.mkv -filter_complex \"[0:v:0]histeq=antibanding=strong[f0];[f0]scdet=threshold=20[f1]\" -map \"[f1]\" -c:v:0 libx264 -f matroska out.mkv", command.BuildCommandLine());
        }
    }
}
