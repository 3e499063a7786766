/*
 * Builds an ffmpeg command that listens on a TCP socket for a live MPEG-TS stream and sends it out
 * again as MPEG-TS over UDP, either copying the video and audio or re-encoding them.
 * BuildLiveTransocdingCommand drives the whole build. It marks subtitles for HLS delivery,
 * computes encoding demands and keeps them in a field, and creates the base command through
 * CreateCommand. It then adds the input and output and calls MapStreams, and when video is
 * transcoded it also calls FindVideoDecoder and SetVideoArguments. Interlaced input forces video
 * transcoding so that a yadif deinterlace filter can be inserted. SetupSubtitleStreams reads the
 * stored demands, so it needs a build to have run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Configuration;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.AudioEncoders;
using Emby.Ffmpeg.Lib.Factories;
using Emby.Ffmpeg.Lib.InputProtocols;
using Emby.Ffmpeg.Lib.Muxers;
using Emby.Ffmpeg.Lib.OutputProtocols;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Media.Common.Extensions;
using Emby.TV.Dtv.Model.Base;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Enums;
using Emby.ProcessRun.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.Implementations.Software;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.TV.TsProcessor.Hls.HlsTranscoding;

public class LiveTranscodingCommandBuilder : CommonBase
{
    private readonly IServiceRoot serviceRoot;

    private readonly ICodecManager codecManager;

    private readonly IFfmpegManager ffmpegManager;

    private readonly ILogger logger;

    private readonly EncodingOptions encodingOptions;

    private readonly EncodingDiagnosticOptions diagnosticOptions;

    private readonly IEnvironmentInfo environmentInfo;

    /// <summary>
    /// Assigned on every BuildLiveTransocdingCommand call and read later by SetupSubtitleStreams
    /// for per-stream subtitle demands, so it is null until the first build.
    /// </summary>
    private DemandsResult demandsResult;

    /// <summary>
    /// One validation log shared by the demands builder, the encoder lookup and the filter builder,
    /// so their findings all reach the same logger.
    /// </summary>
    private readonly ValidationLog transcodeLog;

    private readonly ILocalizationManager localizationManager;

    public LiveTranscodingCommandBuilder(IServiceRoot serviceRoot, ICodecManager codecManager, IFfmpegManager ffmpegManager, ILogger logger, EncodingOptions encodingOptions, EncodingDiagnosticOptions diagnosticOptions,
        IEnvironmentInfo environmentInfo)
        : base(serviceRoot, logger)
    {
        this.serviceRoot = serviceRoot;
        this.codecManager = codecManager;
        this.ffmpegManager = ffmpegManager;
        this.logger = logger;
        this.encodingOptions = encodingOptions;
        this.diagnosticOptions = diagnosticOptions;
        this.environmentInfo = environmentInfo;
        transcodeLog = new ValidationLog(this.logger);
        localizationManager = this.serviceRoot.GetService<ILocalizationManager>();
    }

    /// <summary>
    /// Returns null when the demands contain no video output demand, and otherwise returns the
    /// finished command. Despite their names, the source address and port form a TCP listen URL,
    /// while the target address and port form the UDP output. The transcodeVideo argument can be
    /// overridden to true when the input is interlaced.
    /// </summary>
    public FfmpegCommand BuildLiveTransocdingCommand(EncodingJobInfo encodingJobInfo, int udpSourcePort, int udpTargetPort, string udpSourceAddress, string udpTargetAddress,
        bool transcodeVideo, bool transcodeAudio, int segmentLength)
    {
        // Every subtitle stream is switched to HLS delivery before the demands are built, so the
        // demand calculation sees that delivery method.
        if (encodingJobInfo.SubtitleStreams != null)
        {
            foreach (var subtitleStream in encodingJobInfo.SubtitleStreams)
            {
                subtitleStream.SubtitleDeliveryMethod = SubtitleDeliveryMethod.Hls;
            }
        }

        EncodingHelpers.AttachMediaSourceInfo(encodingJobInfo, encodingJobInfo.MediaSource, null, ffmpegManager);

        // Prepare for video stream copy operation
        if (encodingJobInfo.IsVideoRequest)
        {
            // Runs before the demands are built, so any stream-copy decision it records on the job
            // is already in place when the demands are read.
            EncodingHelpers.TryVideoStreamCopy(encodingJobInfo);
        }

        var demandsBuilder = new DemandsBuilder(GetService<IServerApplicationHost>(), null, transcodeLog);
        demandsResult = demandsBuilder.BuildDemands(encodingJobInfo, diagnosticOptions);

        var channelStreams = new InputStreamContainer(encodingJobInfo.MediaSource.MediaStreams.Where(e => e.Type == MediaStreamType.Video || e.Type == MediaStreamType.Audio || e.Type == MediaStreamType.Subtitle).Select(MediaStreamExtensions.AsBaseStream))
        {
            ContainerFormat = "mpegts",
            Protocol = "TCP",
            Url = $"tcp://{udpSourceAddress}:{udpSourcePort:D}"
                  + "?listen=1"
                  + "&recv_buffer_size=8192"
                  + "&tcp_nodelay=1"
        };

        var command = CreateCommand();
        command.Options.copyts = true; // copy timestamps from input to output, start time will be output from first stream

        command.Options.ignore_unknown = true; // ignore unknown stream types

        // Configure inputs
        var input = command.AddInput(channelStreams);
        input.InputProtocol = new tcp();
        input.Demuxer = new Emby.Ffmpeg.Lib.Demuxers.mpegts();
        // Probe size is measured in bytes and analyze duration in microseconds (400000 is 0.4 s),
        // which keeps stream detection short on a live input.
        input.Options.probesize = 400000;
        input.Options.analyzeduration = 400000;

        // A copied stream bypasses filters, so an interlaced first video stream forces transcoding
        // to let SetVideoArguments add the yadif deinterlacer.
        if (channelStreams.VideoStream0?.IsInterlaced == true)
        {
            transcodeVideo = true;
        }

        // When there is no video output demand, no command is built and null is returned, so
        // callers must handle a null result.
        var videoOutputDemand = demandsResult.VideoDemandsList?.Get<VideoOutputDemand>();
        if (videoOutputDemand == null)
        {
            return null;
        }

        ConfiguredVideoEncoder videoEncoder;
        if (transcodeVideo)
        {
            if (input.Video0 != null)
            {
                // Limits decoding of the first input video stream to 4 threads.
                input.Video0.Options.threads = 4;
            }

            // Takes the first H.264 encoder the codec manager returns. Hardware encoders are
            // considered only if the demand allows acceleration, and First throws if the list is
            // empty.
            videoEncoder = codecManager.FindVideoEncoders(VideoMediaTypes.h264, encodingOptions, transcodeLog, CodecParameterContext.Encode, videoOutputDemand.AllowHardwareAcceleration,
                true).First();
        }
        else
        {
            // On the copy path no decoder is set, and the stream-copy encoder passes video packets
            // through unchanged.
            input.Video0.Decoder = null;
            videoEncoder = new ConfiguredVideoEncoder(codecManager.VideoEncoderStreamCopy, new CodecConfiguration());
        }

        // The flags ask the muxer to re-emit PAT/PMT before the next packet and to mark the first
        // packets as discontinuous, and copyts keeps the input timestamps.
        var mpegTsMuxer = new mpegts
        {
            mpegts_copyts = true, // maintain original timestamps
            mpegts_flags = mpegts.mpegts_flagsEnum.resend_headers | mpegts.mpegts_flagsEnum.initial_discontinuity
        };

        // A packet size of 1316 bytes fits 7 MPEG-TS packets of 188 bytes into each UDP datagram.
        var outputPath = $"udp://{udpTargetAddress}:{udpTargetPort:D}?pkt_size=1316";
        var output = command.AddOutput(outputPath, new Emby.Ffmpeg.Lib.OutputProtocols.udp(), mpegTsMuxer);
        // A value of 0 stops ffmpeg from flushing the output after every packet, so writes are
        // buffered.
        output.Options.flush_packets = 0;

        // Passing false maps the first video stream and a single audio stream only, and subtitle
        // streams are not mapped here.
        MapStreams(input, output, encodingJobInfo, false);

        // Set video encoder configuration and filters
        if (transcodeVideo == true)
        {
            // Yields a stream-copy decoder only when the encoder is stream copy; otherwise it
            // returns null and SetVideoArguments falls back to the automatic decoder.
            var decoder = FindVideoDecoder(videoEncoder);

            SetVideoArguments(channelStreams, decoder, videoEncoder, command, segmentLength);

            output.Video0.Options.metadata = "service_provider=\"Emby TV\"";
        }

        // Set audio encoder configuration
        if (transcodeAudio == true)
        {
            // Each mapped audio output (at most one with the mapping above) is re-encoded to AAC
            // at 192000 b/s with 2 channels.
            foreach (var ffmpegOutputAudioStream in output.AudioStreams)
            {
                ffmpegOutputAudioStream.Encoder = new aac();
                ffmpegOutputAudioStream.Options.AudioBitrate = 192000;
                ffmpegOutputAudioStream.Options.ac = 2;
            }
        }

        return command;
    }

    /// <summary>
    /// Setup subtitle streams for encoding to the output.
    /// </summary>
    /// <param name="state"></param>
    /// <param name="command"></param>
    private void SetupSubtitleStreams(EncodingJobInfo state, FfmpegCommand command)
    {
        // The diagnostic switch turns off all embedded subtitle handling.
        if (diagnosticOptions.TranscodingOptions.DisableStreamSubtitles)
        {
            return;
        }

        // Counts only streams with Embed delivery, so the n-th embedded subtitle is paired with
        // the n-th output subtitle stream; that output stream must already exist at that position.
        var ffmpegOutputStreamToMediaStreamIndex = 0;
        foreach (var subtitleStream in state.SubtitleStreams)
        {
            if (subtitleStream.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Embed)
            {
                SubtitleEncoderBase subtitleEncoder = null;
                var ffmpegOutputStreamSubtitle = command.Output0.SubtitleStreams[ffmpegOutputStreamToMediaStreamIndex];
                var subtitleCodec = subtitleStream.Codec;
                // An encoder is set only when the requested codec differs from the source codec,
                // compared without regard to case. For example, a requested "vtt" against a
                // different source codec gets a "webvtt" encoder.
                if (!string.IsNullOrEmpty(subtitleCodec) && !subtitleCodec.EqualsIgnoreCase(subtitleStream.OriginalStream.Codec))
                {
                    if (subtitleCodec.EqualsIgnoreCase("vtt"))
                    {
                        subtitleCodec = "webvtt";
                    }

                    ffmpegOutputStreamSubtitle.Encoder = subtitleEncoder = FeatureFactory.CreateSubtitleEncoder(subtitleCodec);
                }

                var demandsList = demandsResult.GetSubtitleDemandsList(subtitleStream.OriginalStream.Index);

                var subtitleDecoder = FeatureFactory.CreateSubtitleDecoder(subtitleStream.OriginalStream.Codec);

                // When no conversion was requested but demands exist, the stream is re-encoded to
                // its own codec so that the pipeline has an encoder.
                if (subtitleEncoder == null && demandsList?.Count > 0)
                {
                    subtitleEncoder = FeatureFactory.CreateSubtitleEncoder(subtitleStream.OriginalStream.Codec);
                }

                var subtitlePipelineBuilder = new SubtitlePipelineBuilderDefault(GetService<IServerApplicationHost>(), ffmpegManager, state.TranscodeLog, diagnosticOptions);

                subtitlePipelineBuilder.SetupSubtitlePipeline(demandsList, command, new ConfiguredSubtitleDecoder(subtitleDecoder), new ConfiguredSubtitleEncoder(subtitleEncoder));

                // The language tag is written only when it resolves to a three-letter ISO code.
                var metadataLanguageNormalized = NormalizeTrackLanguage(subtitleStream.OriginalStream?.Language, subtitleStream.OriginalStream?.Title);
                if (metadataLanguageNormalized.IsNotEmpty())
                {
                    ffmpegOutputStreamSubtitle.Options.metadata = $"language={metadataLanguageNormalized}";
                }

                if (subtitleStream.IsDefault == true)
                {
                    ffmpegOutputStreamSubtitle.Options.disposition = "default";
                }

                ffmpegOutputStreamToMediaStreamIndex++;
            }
        }
    }

    /// <summary>
    /// Returns the three-letter ISO name from the localization lookup, which also receives the
    /// title. It returns null when the language is empty or no culture is found.
    /// </summary>
    private string NormalizeTrackLanguage(string language, string title)
    {
        if (language.IsNotEmpty())
        {
            CultureDto cultureInfo = localizationManager.FindLanguageInfo(new MediaStream { Language = language, Title = title });
            if (cultureInfo != null)
            {
                return cultureInfo.ThreeLetterISOLanguageName;
            }
        }

        return null;
    }

    private ConfiguredVideoDecoder FindVideoDecoder(ConfiguredVideoEncoder videoEncoder)
    {
        // Only a stream-copy encoder gets a matching stream-copy decoder, and every other case
        // returns null.
        if (videoEncoder?.Codec is VideoEncoderStreamCopy)
        {
            return new ConfiguredVideoDecoder(codecManager.VideoDecoderStreamCopy, new CodecConfiguration());
        }

        return null;
    }

    private void SetVideoArguments(StreamContainerBase channelStreams, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder, FfmpegCommand command, int segmentLength)
    {
        var outputVideo = command.Output0.Video0;

        // These demands cap encoder parameter generation at AVC level 5.2 and the High profile.
        var videoDemands = new VideoOutputDemand
        {
            AcceptedMaxLevel = AvcLevels.AvcLevel52.ToString(),
            AcceptedProfiles = new List<string> { AvcProfiles.AvcProfileHigh.ToString() }
        };

        // "source" places a keyframe wherever the input frame was a keyframe, so output keyframes
        // follow the source.
        outputVideo.Options.force_key_frames = "source";

        // Set output video codecs and params
        command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
        videoEncoder.Codec.CommandGenerator.SetEncoderParameters(command, videoEncoder.Codec, videoEncoder.EncoderParameters, new DemandsList(channelStreams.VideoStream0), videoDemands);

        // For libx264, access unit delimiters are added, forced keyframes become IDR frames, and
        // the zerolatency tune cuts encoder buffering.
        if (command.Output0.Video0.Encoder is libx264 encoder264)
        {
            encoder264.aud = true;
            encoder264.forced_idr = true;
            encoder264.tune = "zerolatency";
        }

        if (videoDecoder == null)
        {
            videoDecoder = new ConfiguredVideoDecoder(new VideoDecoderFfmpegAuto(), new CodecConfiguration());
        }

        // With send_field, yadif outputs one frame per field, so 25 interlaced frames per second
        // become 50 frames. Top field first is assumed, and every frame is deinterlaced.
        if (channelStreams.VideoStream0?.IsInterlaced == true)
        {
            // one filter applied to video stream, so deinterlace and do a null transform
            var outputStreamVideo = command.Output0.Video0;

            var filterBuilder = new StateTrackingFilterBuilder(videoDecoder.Codec, (InputStreamVideo)outputStreamVideo.InputStream, command, transcodeLog);

            var yadifFilter = new yadif
            {
                mode = yadif.modeEnum.send_field,
                parity = yadif.parityEnum.tff,
                deint = yadif.deintEnum.all
            };
            filterBuilder.Append(yadifFilter);
            filterBuilder.LogProcessingStates();

            // The direct link from the input to the output stream is replaced by the filter chain
            // output, so the video passes through yadif.
            command.Disconnect(outputStreamVideo);
            command.Connect(filterBuilder.ChainOutput, outputStreamVideo);
        }
    }

    /// <summary>
    /// Maps only the first video stream. Audio streams are picked either all together or as a
    /// single stream, depending on allAudioStreams.
    /// </summary>
    private void MapStreams(InputFile input, OutputFile output,
        EncodingJobInfo state, bool allAudioStreams)
    {
        // process only first video stream
        var inputStreamVideo = input.Video0;
        if (inputStreamVideo != null)
        {
            output.MapInputStream(inputStreamVideo);
        }

        if (allAudioStreams)
        {
            // process all audio streams, or stream specified
            foreach (var inputStreamAudio in input.AudioStreams)
            {
                output.MapInputStream(inputStreamAudio);
            }

            for (var i = 0; i < state.AudioStreams.Length; i++)
            {
                // Matches a requested audio stream by its stream Index first and then by its input
                // index, and throws when neither matches.
                var requestedAudio = input.AudioStreams
                                         .FirstOrDefault(e => e.Stream != null && e.Stream.Index == state.AudioStreams[i].Index)
                                     ?? input.AudioStreams.FirstOrDefault(e => e.InputIndex == state.AudioStreams[i].Index);

                if (requestedAudio == null)
                {
                    throw new Exception($"Audio stream index '{i}' not found in input.\n");
                }

                output.MapInputStream(requestedAudio);
            }
        }
        else
        {
            // Uses the input audio stream whose Index equals the first requested audio stream,
            // then the first audio stream, and maps no audio when the input has none.
            var streamAudio = input.AudioStreams
                .FirstOrDefault(e => e.Stream?.Index == state.AudioStreams[0]?.Index)
                              // use audio stream with specified index
                              ?? input.Audio0; // use first audio stream

            if (streamAudio == null)
            {
                streamAudio = input.AudioStreams.FirstOrDefault();
            }

            if (streamAudio != null)
            {
                output.MapInputStream(streamAudio);
            }
        }
    }

    /// <summary>
    /// Chooses Windows or POSIX path escaping from the host OS. The y option lets ffmpeg overwrite
    /// the output without prompting.
    /// </summary>
    private FfmpegCommand CreateCommand()
    {
        // configure command line parameters
        var environmentCommandLineParams = new CommandConfiguration();

        if (environmentInfo.OperatingSystem == OperatingSystem.Windows)
        {
            environmentCommandLineParams.EscapingStyle = Emby.Ffmpeg.Model.Configuration.Enums.PathEscapingStyle.Windows;
        }
        else
        {
            // The runner splits the line by double quotes (as the process start does), not by a shell.
            environmentCommandLineParams.EscapingStyle = Emby.Ffmpeg.Model.Configuration.Enums.PathEscapingStyle.Posix;
        }

        var command = new FfmpegCommand(environmentCommandLineParams);
        command.Options.y = true;
        return command;
    }
}
