/*
 * Builds ffmpeg command objects for HLS segmented output, progressive audio and progressive video
 * transcoding. Each public entry point first rebuilds the shared transcoding demands from the job
 * state, then creates a command, adds and configures the input, and picks a video encoder before a
 * decoder, because the decoder check asks the chosen encoder. Streams are mapped onto the output
 * before the video, audio and subtitle settings run, since those steps address output streams by
 * position. The video pipeline can return a closed-caption source, which the subtitle steps then
 * use as the input for caption outputs.
 */
#nullable enable

#pragma warning disable CA2201
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Lib.AudioEncoders;
using Emby.Ffmpeg.Lib.Factories;
using Emby.Ffmpeg.Lib.Muxers;
using Emby.Ffmpeg.Lib.OutputProtocols;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Lib.SubtitleDecoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Configuration;
using Emby.Ffmpeg.Model.Configuration.Enums;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Operations.Extensions;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Server.MediaEncoding.Api;
using Emby.Server.MediaEncoding.Api.Hls;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Implementations.Software;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Server.MediaEncoding.Encoder.Pipelines;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Video;
using MediaBrowser.Common;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.System;
using ClosedCaptionSource = Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder.ClosedCaptionSource;
using HlsDemuxer = Emby.Ffmpeg.Lib.Demuxers.hls;
using HttpInputProtocol = Emby.Ffmpeg.Lib.InputProtocols.http;
using Mp4Demuxer = Emby.Ffmpeg.Lib.Demuxers.QuickTimeDemuxer;
using RtspDemuxer = Emby.Ffmpeg.Lib.Demuxers.rtsp;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// The transcoding command builder.
    /// </summary>
    public sealed partial class TranscodingCommandBuilder
    {
        /// <summary>
        /// Services and option sets are resolved once in the constructor and kept for the
        /// instance's lifetime; later changes to server configuration are not picked up by an
        /// existing builder.
        /// </summary>
        private readonly IServerApplicationHost appHost;
        private readonly ICodecManager codecManager;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IFfmpegManager ffmpegManager;
        private readonly IFileSystem fileSystem;
        private readonly ILocalizationManager localizationManager;
        private readonly ISubtitleFontsManager subtitleFontsManager;
        /// <summary>
        /// Encoding options supply the hardware acceleration mode used when searching codecs and
        /// the downmix volume boost used by the audio filter.
        /// </summary>
        private readonly EncodingOptions encodingOptions;
        private readonly SubtitleOptions subtitleOptions;
        private readonly ToneMapOptions toneMapOptions;
        private readonly EncodingDiagnosticOptions diagnosticOptions;

        /// <summary>
        /// Holds the demands for the build in progress. Every public method replaces it through
        /// BuildDemands before anything reads it, so the demands always belong to the most recent
        /// call on this instance.
        /// </summary>
        private DemandsResult transcodingDemands;

        /// <summary>
        /// Initializes a new instance of the <see cref="TranscodingCommandBuilder"/> class.
        /// </summary>
        /// <param name="appHost">The Application Host.</param>
        public TranscodingCommandBuilder(IServerApplicationHost appHost)
        {
            // The configuration manager is needed only here, to read the encoding options, so it
            // is not stored in a field.
            var serverConfiguration = appHost.Resolve<IServerConfigurationManager>();

            this.appHost = appHost;
            codecManager = appHost.Resolve<ICodecManager>();
            fileSystem = appHost.Resolve<IFileSystem>();
            subtitleFontsManager = appHost.Resolve<ISubtitleFontsManager>();
            localizationManager = appHost.Resolve<ILocalizationManager>();
            ffmpegManager = appHost.Resolve<IFfmpegManager>();
            environmentInfo = appHost.Resolve<IEnvironmentInfo>();

            encodingOptions = serverConfiguration.GetEncodingOptions();

            // Subtitle and tone-map options come from managers that depend on codec
            // initialization. An instance created before that finishes keeps the default option
            // objects for its whole life, because the options are never read again.
            if (codecManager.IsInitializationCompleted)
            {
                // If the chain has completed initialization, then we can retrieve the options.
                subtitleOptions = appHost.Resolve<IEncodingSubtitleOptionsManager>().GetSubtitleOptions();
                toneMapOptions = appHost.Resolve<IEncodingToneMapOptionsManager>().GetToneMapOptions();
            }
            else
            {
                // The chain is incomplete, so just use defaults for now.
                subtitleOptions = new SubtitleOptions();
                toneMapOptions = new ToneMapOptions();
            }

            // Diagnostic options are read unconditionally. They control forced software decoding,
            // temporary segment writing and whether embedded subtitle streams are configured at
            // all.
            diagnosticOptions = appHost.Resolve<IEncodingDiagnosticOptionsManager>().GetEncodingDiagnosticOptions();

            transcodingDemands = new DemandsResult();
        }

        /// <summary>
        /// Gets the command line arguments for an HLS transcoding job.
        /// </summary>
        /// <param name="outputPath">The output path.</param>
        /// <param name="state">The encoding job info.</param>
        /// <param name="startNumber">The start number.</param>
        /// <param name="playlistType">The playlist type.</param>
        /// <param name="segmentListEntryPrefix">The segment list entry path prefix.</param>
        /// <param name="segmentFileExtension">The file extension for segment files.</param>
        /// <returns>The command line.</returns>
        public FfmpegCommand HlsGetCommandLineArguments(
            string outputPath,
            StreamState state,
            int startNumber,
            hls.hls_playlist_typeEnum playlistType,
            string? segmentListEntryPrefix,
            string? segmentFileExtension)
        {
            // Must run first: FindVideoEncoder, FindVideoDecoder, SetVideoArguments and both
            // subtitle methods all read transcodingDemands.
            BuildDemands(state);

            // Get the command with a default ffmpeg type target.
            var command = CreateCommand();

            // The media source is wrapped as a stream container, so input streams can later be
            // matched to the job's streams by their Index.
            var media = state.MediaSource.AsStreamContainer();

            // Add an empty video stream and audio stream if none are present.
            if (!media.VideoStreams.Any() && !media.AudioStreams.Any())
            {
                // With no video and no audio streams, an empty video stream and an empty audio
                // stream are added as placeholders, so the input still exposes Video0 and Audio0
                // to the mapping and pipeline steps.
                media = new InputStreamContainer(new StreamBase[] { new VideoStream(), new AudioStream() }, media);
            }

            var input = command.AddInput(media);

            // The encoder is looked up with the Video parameter context, and before the decoder,
            // because FindVideoDecoder drops candidates the encoder rejects through
            // SupportsDecoder.
            var videoEncoder = FindVideoEncoder(state, CodecParameterContext.Video);
            var videoDecoder = FindVideoDecoder(state, videoEncoder);

            // The protocol is set before SetupInput, because SetupInput checks the input's
            // protocol and demuxer types, for example to configure HTTP reconnects when looping.
            SetupInputProtocol(input, state);
            SetupInput(command, state);

            // Generate a new playlist path to write to inside the transcode cache folder.
            var playlistPath = Path.Combine(fileSystem.GetDirectoryName(outputPath), Path.GetFileNameWithoutExtension(outputPath));
            // Example: outputPath "/cache/abc.m3u8" gives playlistPath "/cache/abc". With
            // segmentFileExtension ".ts", segmentPath becomes "/cache/abc_%d.ts", where ffmpeg
            // replaces %d with the segment number.
            var segmentPath = playlistPath + "_%d" + segmentFileExtension;
            // SegmentMuxer "hls" selects ffmpeg's hls muxer writing "<playlistPath>.m3u8". Any
            // other value uses the segment muxer, whose playlist goes to outputPath through
            // segment_list.
            var useHlsMuxer = string.Equals(state.SegmentMuxer, "hls", StringComparison.OrdinalIgnoreCase);

            var output = useHlsMuxer
                ? command.AddOutput(playlistPath + ".m3u8", new @file(), null)
                : command.AddOutput(segmentPath, new @file(), null);

            // Mapping has to come before SetVideoArguments and SetAudioArguments, which read
            // Output0.Video0 and Output0.AudioStreams[i].
            MapStreams(state, command, input, output);

            // GetValueOrDefault turns an unset value into the enum's zero value, so the option is
            // present with no flags set.
            output.Options.fflags = output.Options.fflags.GetValueOrDefault();

            // A source with mixed protocols, or a path containing '|', needs the concat and
            // network protocols allowed on the input, so one ffmpeg input can read from several
            // locations.
            if (state.MediaSource.HasMixedProtocols || state.MediaPath.Contains('|'))
            {
                input.Options.protocol_whitelist = "file,http,https,tls,rtp,tcp,udp,httpproxy,data,concat";
            }

            ClosedCaptionSource? closedCaptionSource;
            if (!useHlsMuxer)
            {
                var segmentMuxer = new segment();
                output.Muxer = segmentMuxer;
                // Segments are fragmented MP4 when fMP4 is enabled and MPEG-TS otherwise. The
                // segment playlist is written as m3u8 to outputPath itself.
                segmentMuxer.segment_format = state.EnableFMP4 ? "mp4" : "mpegts";
                segmentMuxer.segment_list_type = segment.segment_list_typeEnum.m3u8;
                segmentMuxer.segment_list = outputPath;
                segmentMuxer.segment_time = TimeSpan.FromSeconds(state.SegmentLength);
                segmentMuxer.segment_start_number = startNumber;
                // Header and trailer writing are off for media segments, unlike the subtitle
                // segment outputs below, which write a header in every segment.
                segmentMuxer.individual_header_trailer = false;
                segmentMuxer.write_header_trailer = false;
                segmentMuxer.segment_list_entry_prefix = segmentListEntryPrefix;

                // The init segment, for example "abc_init.mp4", is written beside the media
                // segments.
                if (state.EnableFMP4)
                {
                    var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(outputPath);
                    string initFileName = fileNameWithoutExtension + "_init.mp4";
                    // Example: outputPath "/cache/abc.m3u8" puts the init segment at
                    // "/cache/abc_init.mp4".
                    segmentMuxer.segment_header_filename = Path.Combine(fileSystem.GetDirectoryName(outputPath), initFileName);

                    // Each segment is a movie fragment (moof and mdat); the header holds the moov.
                    segmentMuxer.segment_format_options = "movflags=+frag_keyframe+empty_moov+default_base_moof";
                }
                else if (state.BaseRequest.EnableMpegtsM2TsMode)
                {
                    // Only used for MPEG-TS segments, and only when the request enables M2TS mode;
                    // the fMP4 branch above takes precedence.
                    segmentMuxer.segment_format_options = "mpegts_m2ts_mode:1";
                }

                // ffmpeg's max_delay is in microseconds, so this allows up to five seconds of
                // muxing delay. copyts with start_at_zero keeps source timestamps shifted to begin
                // at zero, and avoid_negative_ts is disabled so the muxer leaves them alone.
                // Chapters and metadata are not copied.
                output.Options.max_delay = 5000000;
                output.Options.avoid_negative_ts = OptionsOutput.avoid_negative_tsEnum.disabled;
                output.Options.map_chapters = -1;
                output.Options.map_metadata = "-1";
                command.Options.copyts = true;
                command.Options.start_at_zero = true;

                // SetVideoArguments builds the video pipeline and returns the closed-caption
                // source, if any, that AddSegmentedSubtitleOutputs needs for caption subtitle
                // streams.
                closedCaptionSource = SetVideoArguments(state, videoDecoder, videoEncoder, command, outputPath);
                SetAudioArguments(state, videoEncoder, command);

                if (playlistType == hls.hls_playlist_typeEnum.vod)
                {
                    // Breaking on non-keyframes lets segments end at exact times even when the
                    // video is stream-copied. accurate_seek is turned off for such inputs, except
                    // WTV, where it is left untouched.
                    if (state.EnableBreakOnNonKeyFrames(videoEncoder?.Codec is VideoEncoderStreamCopy))
                    {
                        segmentMuxer.break_non_keyframes = true;

                        if (!state.InputContainer.EqualsIgnoreCase("wtv"))
                        {
                            input.Options.accurate_seek = false;
                        }
                    }

                    // The delta applies when the video is copied, fixed GOP is not enabled for the
                    // stream, or the job is not a video request, that is, whenever segment
                    // boundaries cannot be trusted to fall on the planned times.
                    if (videoEncoder?.Codec is VideoEncoderStreamCopy
                            || !EncodingHelpers.EnableFixedGOP(state.VideoStream)
                            || !state.IsVideoRequest)
                    {
                        // Adjust for the playlist being retranscoded from a later keyframe
                        if (startNumber > 0)
                        {
                            // Example: SegmentLength 6 and startNumber 10 give a delta of -60
                            // seconds, pulling segment boundaries back to match a playlist
                            // restarted at segment 10. At startNumber 0 no delta is set.
                            segmentMuxer.segment_time_delta = TimeSpan.FromSeconds(-state.SegmentLength * startNumber);
                        }
                    }
                }

                if (EncodingHelpers.AllowTempSegmentWriting(ffmpegManager, diagnosticOptions))
                {
                    // When allowed by the ffmpeg capabilities and diagnostic options, segments are
                    // first written to a temporary file.
                    segmentMuxer.segment_write_temp = true;
                }

                // Subtitle segment outputs are added after the video pipeline exists, because
                // closed-caption streams take their input from the source it returned.
                AddSegmentedSubtitleOutputs(
                    outputPath,
                    state,
                    startNumber,
                    state.SegmentLength,
                    videoEncoder,
                    command,
                    segmentListEntryPrefix,
                    closedCaptionSource);

                // Configures the subtitle streams that MapStreams embedded into Output0.
                SetupSubtitleStreams(state, command);
            }
            else
            {
                // The HLS muxer branch repeats the timestamp and metadata settings of the segment
                // branch, but lets the hls muxer write the playlist and segments.
                var hlsMuxer = new hls();
                output.Muxer = hlsMuxer;
                output.Options.max_delay = 5000000;
                output.Options.avoid_negative_ts = OptionsOutput.avoid_negative_tsEnum.disabled;
                output.Options.map_chapters = -1;
                output.Options.map_metadata = "-1";
                command.Options.copyts = true;
                command.Options.start_at_zero = true;

                // temp_file is always set, so the hls muxer writes playlists and segments to a
                // temporary name first.
                var hlsFlags = hls.hls_flagsEnum.temp_file;

                if (state.EnableBreakOnNonKeyFrames(videoEncoder?.Codec is VideoEncoderStreamCopy))
                {
                    // split_by_time is the hls muxer's counterpart to break_non_keyframes in the
                    // segment branch.
                    hlsFlags |= hls.hls_flagsEnum.split_by_time;

                    if (!state.InputContainer.EqualsIgnoreCase("wtv"))
                    {
                        input.Options.accurate_seek = false;
                    }
                }

                // Independent segments need no init file. Otherwise the init file name is set
                // relative to the playlist, for example "abc_init.mp4" for outputPath
                // "/cache/abc.m3u8".
                if (HlsPlaylistGenerator.GetHlsIndependentSegments(state))
                {
                    hlsFlags |= hls.hls_flagsEnum.independent_segments;
                }
                else
                {
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(outputPath);
                    string initFileName = fileNameWithoutExtension + "_init.mp4";
                    hlsMuxer.hls_fmp4_init_filename = initFileName;
                }

                hlsMuxer.hls_playlist_type = playlistType;
                hlsMuxer.hls_flags = hlsFlags;
                hlsMuxer.hls_time = TimeSpan.FromSeconds(state.SegmentLength);
                // The segment container, not EnableFMP4, chooses the hls segment type: "m4s" or
                // "mp4" (any letter case) gives fMP4, and every other value gives MPEG-TS.
                hlsMuxer.hls_segment_type = state.SegmentContainer.EqualsIgnoreCase("m4s") || state.SegmentContainer.EqualsIgnoreCase("mp4")
                    ? hls.hls_segment_typeEnum.fmp4
                    : hls.hls_segment_typeEnum.mpegts;

                hlsMuxer.start_number = startNumber;
                // hls_list_size limits how many segments the playlist keeps listed. hls_base_url
                // prefixes each segment entry, like segment_list_entry_prefix does in the segment
                // branch.
                hlsMuxer.hls_list_size = state.HlsListSize;
                hlsMuxer.hls_segment_filename = segmentPath;
                hlsMuxer.hls_base_url = segmentListEntryPrefix;

                closedCaptionSource = SetVideoArguments(state, videoDecoder, videoEncoder, command, outputPath);
                SetAudioArguments(state, videoEncoder, command);

                AddSegmentedSubtitleOutputs(
                    outputPath,
                    state,
                    startNumber,
                    state.SegmentLength,
                    videoEncoder,
                    command,
                    segmentListEntryPrefix,
                    closedCaptionSource);

                SetupSubtitleStreams(state, command);
            }

            return command;
        }

        /// <inheritdoc />
        public FfmpegCommand GetProgressiveAudioFullCommandLine(EncodingJobInfo state, string outputPath)
        {
            // Demands are rebuilt for this job even though this path selects no video codec,
            // because the instance's demands must not carry over from an earlier call.
            BuildDemands(state);

            var command = CreateCommand();

            var input = command.AddInput(state.MediaSource.AsStreamContainer());

            SetupInputProtocol(input, state);
            SetupInput(command, state);

            var output = command.AddOutput(outputPath, new @file(), null);

            // Only the first requested audio stream is used. A job without audio streams throws
            // here, before any output stream is mapped.
            OutputStreamInfo? requestedAudioStreamInfo = state.AudioStreams.FirstOrDefault();
            if (requestedAudioStreamInfo is null)
            {
                throw new ApplicationException("No audio streams available");
            }

            // The input stream is matched by source stream index. When none matches, the first
            // input audio stream is used instead.
            InputStreamAudio audioStreamSource =
                input.AudioStreams.FirstOrDefault(e => e.Stream.Index == requestedAudioStreamInfo.Index)
                ?? input.Audio0;

            var audioStream = output.MapInputStream(audioStreamSource);

            // Example: codec "mp3" maps to the ffmpeg encoder "libmp3lame". A requested codec of
            // "copy" leaves the stream without an encoder, so it is stream-copied and keeps its
            // bitrate, channels and sample rate.
            var audioEncoderName = GetAudioEncoder(requestedAudioStreamInfo.Codec);
            bool isOpusCodec = false;

            if (!audioEncoderName.EqualsIgnoreCase("copy"))
            {
                audioStream.Encoder = FeatureFactory.CreateAudioEncoder(audioEncoderName);

                audioStream.Options.AudioBitrate = requestedAudioStreamInfo.RequestedBitrate;
                audioStream.Options.ac = EncodingHelpers.GetNumAudioChannelsParam(state, requestedAudioStreamInfo, audioEncoderName);

                // Opus output gets no explicit sample rate and, below, no album cover stream; for
                // every other encoder the output rate comes from the job state.
                isOpusCodec = audioStream.Encoder is libopus;
                if (!isOpusCodec)
                {
                    audioStream.Options.ar = state.GetOutputAudioSampleRate(requestedAudioStreamInfo);
                }
            }

            if (state.AlbumCoverPath.IsNotEmpty() && !isOpusCodec)
            {
                // The cover image becomes a second input holding one placeholder video stream,
                // whose Url points to the image file.
                var albumCoverInput = new InputStreamContainer(new[] { new VideoStream() })
                {
                    Url = state.AlbumCoverPath,
                };

                var albumCoverInputFile = command.AddInput(albumCoverInput);

                var albumCoverStream = command.Output0.MapInputStream(albumCoverInputFile.Video0);
                // The metadata value sets a title on the cover stream and carries a second
                // -metadata option that marks it with the "Cover(Front)" comment.
                albumCoverStream.Options.metadata = "@title=\"Album cover\" -metadata:s:v:0 comment=\"Cover(Front)\"";
            }

            // Only libmp3lame output switches to the mp3 muxer, which writes an ID3v2.3 tag plus
            // an ID3v1 tag; other encoders keep the default file muxer.
            if (audioStream.Encoder is libmp3lame)
            {
                var libMp3LameMuxer = new mp3();
                output.Muxer = libMp3LameMuxer;

                libMp3LameMuxer.id3v2_version = 3;
                libMp3LameMuxer.write_id3v1 = true;
            }

            return command;
        }

        /// <inheritdoc />
        public FfmpegCommand GetProgressiveVideoFullCommandLine(EncodingJobInfo state, string outputPath)
        {
            BuildDemands(state);

            var command = CreateCommand();

            var input = command.AddInput(state.MediaSource.AsStreamContainer());

            // StreamState jobs look up encoders with the Video parameter context and all other
            // jobs with Encode; the choice also decides below whether global metadata is copied.
            var parameterContext = state is StreamState ? CodecParameterContext.Video : CodecParameterContext.Encode;
            var videoEncoder = FindVideoEncoder(state, parameterContext);
            var videoDecoder = FindVideoDecoder(state, videoEncoder);

            SetupInputProtocol(input, state);
            SetupInput(command, state);

            var output = command.AddOutput(outputPath, new @file(), null);

            MapStreams(state, command, input, output);

            // DurationTicks limits how much of the input is read through -t; ticks are 100 ns
            // units, so 600000000 ticks is 60 seconds.
            if (state.BaseRequest.DurationTicks.HasValue)
            {
                command.Input0.Options.t = TimeSpan.FromTicks(state.BaseRequest.DurationTicks.Value);
            }

            // The mp4 muxer is chosen by the output file extension. Only streaming jobs get
            // frag_keyframe and empty_moov, which produce fragmented MP4 that can be read while it
            // is being written.
            if (string.Equals(Path.GetExtension(outputPath), ".mp4", StringComparison.OrdinalIgnoreCase))
            {
                var mp4Muxer = new mp4();
                output.Muxer = mp4Muxer;

                if (state.BaseRequest.Context == EncodingContext.Streaming)
                {
                    mp4Muxer.movflags = mp4.movflagsEnum.frag_keyframe
                                              | mp4.movflagsEnum.empty_moov;
                }
            }

            command.Options.copyts = true;
            command.Options.start_at_zero = true;
            command.Output0.Options.avoid_negative_ts = OptionsOutput.avoid_negative_tsEnum.disabled;

            output.Options.map_chapters = -1;
            // "g" copies the input's global metadata for Video-context jobs; "-1" drops all
            // metadata for Encode-context jobs.
            output.Options.map_metadata = parameterContext == CodecParameterContext.Video ? "g" : "-1";

            // The returned value is the closed-caption source from the video pipeline, despite the
            // variable name.
            var outputSubtitleStream = SetVideoArguments(state, videoDecoder, videoEncoder, command, outputPath);
            SetAudioArguments(state, videoEncoder, command);

            // Connect the graph to the actual output
            if (outputSubtitleStream is not null)
            {
                // Looks for the first mapped subtitle stream whose source is DVB teletext and
                // feeds it from the pipeline's caption source instead of its original input
                // stream.
                var encodedSubtitleOutput = command.Outputs.SelectMany(e => e.SubtitleStreams).FirstOrDefault(
                    static e => e.InputStream is InputStreamSubtitle inputStreamSubtitle
                                && inputStreamSubtitle.Stream is SubtitleStream subtitleStream
                                && subtitleStream.SubtitleCodec == SubtitleMediaTypes.dvb_teletext);

                if (encodedSubtitleOutput is not null)
                {
                    command.Disconnect(encodedSubtitleOutput);
                    command.Connect(outputSubtitleStream, encodedSubtitleOutput);
                }
            }

            // Runs after the teletext rewiring, so the pipeline builder sees the final
            // connections.
            SetupSubtitleStreams(state, command);

            // After we know that everything has been configured correctly, we can make Mpeg4 specific
            // reconfigurations.
            if (string.Equals(Path.GetExtension(outputPath), ".mkv", StringComparison.OrdinalIgnoreCase)
                    && videoEncoder.Codec.VideoMediaType == VideoMediaTypes.mpeg4
                    && videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.None)
            {
                // For an MKV file whose video is encoded by the plain MPEG-4 encoder with no
                // secondary framework, the profile is forced to "main" and any level is cleared.
                command.Output0.Video0.Options.profile = "main";
                command.Output0.Video0.Options.level = null;
            }

            return command;
        }

        private static void MapStreams(
            EncodingJobInfo state,
            FfmpegCommand command,
            InputFile input,
            OutputFile output)
        {
            // The job's video stream is matched to the input by source index, falling back to the
            // first input video stream; a job with no video stream maps no video.
            var videoStreamSource =
                state.VideoStream is not null
                ? input.VideoStreams.FirstOrDefault(e => e.Stream.Index == state.VideoStream?.Index) ?? input.Video0
                : null;

            var video = videoStreamSource is not null ? output.MapInputStream(videoStreamSource) : null;

            // Each loop pass maps exactly one stream, so output audio stream i corresponds to
            // state.AudioStreams[i]. SetAudioArguments relies on that order.
            for (int i = 0; i < state.AudioStreams.Length; i++)
            {
                // Matching tries the source stream index first, then the stream's position within
                // the input.
                var audioStreamSource =
                    input.AudioStreams.FirstOrDefault(e => e.Stream is not null && e.Stream.Index == state.AudioStreams[i].Index)
                    ?? input.AudioStreams.FirstOrDefault(e => e.InputIndex == state.AudioStreams[i].Index);

                if (audioStreamSource is null)
                {
                    // The message reports the position in the job's audio list, not the source
                    // stream index.
                    throw new Exception(string.Format(
                        CultureInfo.InvariantCulture,
                        "Audio stream index '{0}' not found in input.\n", i));
                }

                var originalStream = audioStreamSource.Stream?.OriginalStream;

                // External audio lives in its own file, so it is added as a new input with a
                // single placeholder audio stream, and that input's first audio stream is mapped
                // instead.
                if (originalStream is not null && originalStream.IsExternal)
                {
                    var albumCoverInput = new InputStreamContainer(new[] { new AudioStream() })
                    {
                        Url = originalStream.Path
                    };

                    var externalAudioInputFile = command.AddInput(albumCoverInput);

                    var externalAudio = output.MapInputStream(externalAudioInputFile.Audio0);
                }
                else
                {
                    output.MapInputStream(audioStreamSource);
                }
            }

            // Only embedded subtitle streams are mapped, in job order. SetupSubtitleStreams counts
            // the embedded streams the same way to find each one's output position.
            for (int i = 0; i < state.SubtitleStreams.Length; i++)
            {
                if (state.SubtitleStreams[i].SubtitleDeliveryMethod == SubtitleDeliveryMethod.Embed)
                {
                    var subtitleStreamSource =
                        input.SubtitleStreams.FirstOrDefault(e => e.Stream is not null && e.Stream.Index == state.SubtitleStreams[i].Index)
                        ?? input.SubtitleStreams.FirstOrDefault(e => e.InputIndex == state.SubtitleStreams[i].Index);

                    if (subtitleStreamSource is null)
                    {
                        throw new Exception(string.Format(
                            CultureInfo.InvariantCulture,
                            "Subtitle stream index '{0}' not found in input.\n", i));
                    }

                    output.MapInputStream(subtitleStreamSource);
                }
            }
        }

        /// <summary>
        /// Hardware decoding needs the licence, and a container that ffmpeg reads with a demuxer of
        /// its own (not the image and raw-stream containers that EncodingHelpers.GetInputFormat
        /// leaves without an input format).
        /// </summary>
        private bool AllowHardwareAcceleration(MediaContainers? container)
        {
            // Blocks synchronously on the codec manager's licence check. The container check runs
            // first, so the licence is only queried for containers that have an input format.
            return EncodingHelpers.GetInputFormat(container) is not null
                && codecManager.AllowHardwareAcceleration(CancellationToken.None).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Find a suitable video decoder.
        /// </summary>
        /// <param name="state">The encoding state.</param>
        /// <param name="videoEncoder">The video encoder.</param>
        /// <returns>The video decoder found.</returns>
        private ConfiguredVideoDecoder? FindVideoDecoder(EncodingJobInfo state, ConfiguredVideoEncoder? videoEncoder)
        {
            if (state.OutputVideoCodec.EqualsIgnoreCase("copy") || videoEncoder?.Codec is VideoEncoderStreamCopy)
            {
                // Use a dummy configuration for the decoder copy operation.
                return new ConfiguredVideoDecoder(codecManager.VideoDecoderStreamCopy, new CodecConfiguration());
            }

            // Without a known video codec there is nothing to decode, so no decoder is chosen and
            // SetVideoArguments falls back to the automatic ffmpeg decoder.
            if (string.IsNullOrEmpty(state.VideoStream?.Codec))
            {
                return null;
            }

            // Hardware decoding is considered only when the container permits it, the job has not
            // disabled it, and diagnostics do not force software decoding.
            var useHardwareCodec = AllowHardwareAcceleration(state.MediaSource.Container.EnumFromStringOrAlias<MediaContainers>())
                                    && (!state.DisableHardwareDecoding)
                                    && (diagnosticOptions.TranscodingOptions.ForceSoftwareDecoding == false);

            var videoStream = state.VideoStream;
            if (!string.IsNullOrEmpty(videoStream?.Codec))
            {
                var mediaType = CodecHelper.ParseVideoMediaType(videoStream.Codec);
                var hwaMode = encodingOptions.GetAccelerationMode().GetDescription();
                state.TranscodeLog.StartSection(string.Format(
                    CultureInfo.InvariantCulture,
                    "FindVideoDecoder - MediaType: {0}, UseHardwareCodecs: {1}, HWA-Mode: {2}",
                    mediaType,
                    useHardwareCodec,
                    hwaMode));

                // Candidates are tried in the order the codec manager yields them, and the first
                // one passing every check is selected and stored on the job state.
                foreach (var foundDecoder in codecManager.FindVideoDecoders(mediaType, encodingOptions, state.TranscodeLog, useHardwareCodec, true))
                {
                    state.TranscodeLog.AddInfo(string.Format(CultureInfo.InvariantCulture, "Checking: '{0}'", foundDecoder.Codec.Name));
                    var decoder = foundDecoder.Codec;

                    // The chosen encoder can veto a decoder, for example when it cannot take that
                    // decoder's frames; this is why the encoder is found first.
                    if (videoEncoder is not null && !videoEncoder.Codec.SupportsDecoder(transcodingDemands.VideoDemandsList!, decoder, state.TranscodeLog))
                    {
                        continue; // skip this decoder
                    }

                    // MPEG-4 streams tagged "DIV3" are never decoded in hardware; a software
                    // decoder later in the list can still be chosen.
                    if (mediaType == VideoMediaTypes.mpeg4
                        && videoStream.CodecTag.EqualsIgnoreCase("DIV3")
                        && decoder.IsHardwareCodec)
                    {
                        state.TranscodeLog.AddInfo("Hardware accelerated decoding for DivX files is not supported");
                        continue; // skip this decoder
                    }

                    if (!decoder.CheckTranscodingDemands(transcodingDemands.VideoDemandsList!, state.TranscodeLog))
                    {
                        state.TranscodeLog.AddInfo("Decoder does not match");
                        continue; // skip this decoder
                    }

                    state.TranscodeLog.AddInfo(string.Format(CultureInfo.InvariantCulture, "Check successful - selecting '{0}'", foundDecoder.Codec.Name));

                    state.VideoDecoder = foundDecoder;

                    // If we did not specify that we are using hardware decoding, we need to disable hardware decoding.
                    // This covers the case where the user configured hardware decoding, but the active codec is unsupported.
                    if (!useHardwareCodec && !foundDecoder.Codec.IsHardwareCodec)
                    {
                        state.DisableHardwareDecoding = true;
                    }

                    state.TranscodeLog.AddSelectedCodec(decoder);
                    return foundDecoder;
                }
            }

            // Reached when the stream has no codec or every candidate failed; callers then use the
            // automatic ffmpeg decoder.
            return null;
        }

        /// <summary>
        /// Find a suitable video encoder.
        /// </summary>
        /// <param name="state">The encoding state.</param>
        /// <param name="parameterContext">The video context.</param>
        /// <returns>The video encoder found.</returns>
        private ConfiguredVideoEncoder FindVideoEncoder(EncodingJobInfo state, CodecParameterContext parameterContext)
        {
            // Without a video output demand there is no video to encode, so null is returned;
            // callers test the result with ?. before using it.
            var encodingDemand = transcodingDemands.VideoDemandsList?.Get<VideoOutputDemand>();
            if (encodingDemand is null)
            {
                return null!;
            }

            if (encodingDemand.IsStreamCopy)
            {
                // Stream copy needs no encoder search; an empty configuration goes with the
                // stream-copy encoder.
                return new ConfiguredVideoEncoder(codecManager.VideoEncoderStreamCopy, new CodecConfiguration());
            }

            var hwaMode = encodingOptions.GetAccelerationMode().GetDescription();
            state.TranscodeLog.StartSection(string.Format(
                CultureInfo.InvariantCulture,
                "FindVideoEncoder - MediaType: {0}, UseHardwareCodecs: {1}, HWA-Mode: {2}",
                encodingDemand.VideoMediaType,
                encodingDemand.AllowHardwareAcceleration,
                hwaMode));

            // Candidates come from the codec manager for the demanded media type and context, with
            // hardware allowed or not according to the demand; the first one meeting all demands
            // wins.
            foreach (var foundEncoder in codecManager.FindVideoEncoders(encodingDemand.VideoMediaType, encodingOptions, state.TranscodeLog, parameterContext, encodingDemand.AllowHardwareAcceleration, true))
            {
                state.TranscodeLog.AddInfo(string.Format(CultureInfo.InvariantCulture, "Checking: '{0}'", foundEncoder.Codec.Name));

                if (foundEncoder.Codec.CheckTranscodingDemands(transcodingDemands.VideoDemandsList!, foundEncoder.EncoderParameters, state.TranscodeLog))
                {
                    state.TranscodeLog.AddInfo(string.Format(CultureInfo.InvariantCulture, "Check successful - selecting '{0}'", foundEncoder.Codec.Name));

                    // If we did not specify that we are using hardware encoding, we need to disable hardware encoding.
                    // This covers the case where the user configured hardware encoding, but the active codec is unsupported.
                    if (!encodingDemand.AllowHardwareAcceleration && !foundEncoder.Codec.IsHardwareCodec)
                    {
                        // Mirrors the decoder rule: a software encoder chosen while hardware was
                        // not allowed marks hardware encoding as disabled for the job.
                        state.DisableHardwareEncoding = true;
                    }

                    state.VideoEncoder = foundEncoder;
                    state.TranscodeLog.AddSelectedCodec(foundEncoder.Codec);
                    return foundEncoder;
                }

                state.TranscodeLog.AddNoMatch("Encoder does not match");
            }

            // Failing every candidate throws, and the message includes the whole transcode log,
            // which records why each candidate was rejected.
            throw new Exception(string.Format(CultureInfo.InvariantCulture, "No video encoder found for '{0}'\n\n{1}", encodingDemand.VideoMediaType, state.TranscodeLog));
        }

        /// <summary>
        /// Get the corresponding Ffmpeg audio codec name from string input.
        /// </summary>
        /// <param name="codec">The codec name as a string.</param>
        /// <returns>The corresponding ffmpeg audio codec.</returns>
        private static string GetAudioEncoder(string codec)
        {
            // Comparisons ignore case; names without a special mapping are returned in lower case,
            // so "AC3" becomes "ac3" and "copy" stays "copy".
            if (codec.EqualsIgnoreCase("aac"))
            {
                return "aac";
            }

            if (codec.EqualsIgnoreCase("mp3"))
            {
                return "libmp3lame";
            }

            if (codec.EqualsIgnoreCase("vorbis"))
            {
                return "libvorbis";
            }

            if (codec.EqualsIgnoreCase("wma"))
            {
                return "wmav2";
            }

            if (codec.EqualsIgnoreCase("opus"))
            {
                return "libopus";
            }

            return codec.ToLowerInvariant();
        }

        private void SetAudioArguments(
            EncodingJobInfo state,
            ConfiguredVideoEncoder? videoEncoder,
            FfmpegCommand command)
        {
            // Non-video requests configure only the first output audio stream from the first job
            // audio stream, and leave a "copy" codec without an encoder.
            if (!state.IsVideoRequest)
            {
                var audioStream = command.Output0.Audio0;
                if (audioStream is null)
                {
                    return;
                }

                var audioStreamInfo = state.AudioStreams.FirstOrDefault();
                if (audioStreamInfo is null)
                {
                    return;
                }

                var codec = GetAudioEncoder(audioStreamInfo.Codec);
                if (codec.EqualsIgnoreCase("copy"))
                {
                    return;
                }

                audioStream.Encoder = FeatureFactory.CreateAudioEncoder(codec);

                audioStream.Options.AudioBitrate = audioStreamInfo.RequestedBitrate;
                audioStream.Options.ac = EncodingHelpers.GetNumAudioChannelsParam(state, audioStreamInfo, codec);
                audioStream.Options.ar = state.GetOutputAudioSampleRate(audioStreamInfo);
            }
            else
            {
                // We do not have an audio source stream, do not configure audio output
                if (state.AudioStreams.FirstOrDefault()?.OriginalStream is null && state.VideoStream is not null)
                {
                    return;
                }

                for (int i = 0; i < state.AudioStreams.Length; i++)
                {
                    var audioStreamInfo = state.AudioStreams[i];
                    var originalStream = audioStreamInfo.OriginalStream;

                    // Output stream i is the stream MapStreams mapped for job audio stream i.
                    var audioStream = command.Output0.AudioStreams[i];
                    var codec = GetAudioEncoder(audioStreamInfo.Codec);

                    if (!codec.EqualsIgnoreCase("copy"))
                    {
                        audioStream.Encoder = FeatureFactory.CreateAudioEncoder(codec);
                    }

                    // Language metadata is written as the three-letter ISO code, and only when the
                    // localization manager recognizes the stream's language.
                    string? normalizedTrackLanguage = NormalizeTrackLanguage(originalStream);
                    if (normalizedTrackLanguage.IsNotEmpty())
                    {
                        audioStream.Options.metadata = string.Format(CultureInfo.InvariantCulture, "language={0}", normalizedTrackLanguage);
                    }

                    if (audioStreamInfo.IsDefault)
                    {
                        // Every audio stream gets an explicit disposition; "0" clears any default
                        // flag copied from the source.
                        audioStream.Options.disposition = "default";
                    }
                    else
                    {
                        audioStream.Options.disposition = "0";
                    }

                    if (codec.EqualsIgnoreCase("copy"))
                    {
                        // copypriorss 0 applies only when audio is copied alongside copied video
                        // with breaking on non-keyframes enabled, so the copied audio also keeps
                        // packets that come before the start point.
                        if (state.VideoStream is not null
                            && videoEncoder is not null
                            && videoEncoder.Codec is VideoEncoderStreamCopy
                            && state.EnableBreakOnNonKeyFrames(true))
                        {
                            audioStream.Options.copypriorss = 0;
                        }
                    }
                    else
                    {
                        // The channel count is computed once and used for the -ac option, for the
                        // bitrate calculation and for the downmix check in the audio filter.
                        int? numAudioChannels = EncodingHelpers.GetNumAudioChannelsParam(state, audioStreamInfo, codec);
                        audioStream.Options.ac = numAudioChannels;

                        var actualBitRate = audioStreamInfo.GetActualBitRate(true, numAudioChannels);

                        if (actualBitRate.HasValue)
                        {
                            audioStream.Options.AudioBitrate = actualBitRate.Value;
                        }

                        audioStream.Options.ar = state.GetOutputAudioSampleRate(audioStreamInfo);

                        var audioFilter = GetAudioFilterParam(state, originalStream, numAudioChannels);
                        if (audioFilter.IsNotEmpty())
                        {
                            // The leading '@' marks the option value to be passed in its quoted
                            // form as built, instead of being escaped by the command builder.
                            audioStream.Options.filter = '@' + EscapingHelpers.DoubleQuote(audioFilter);
                        }
                    }
                }
            }
        }

        private string GetAudioFilterParam(
            EncodingJobInfo state,
            MediaStream? audioStream,
            int? outputAudioChannels)
        {
            var filters = new List<string>();

            // The volume boost applies only when downmixing to two channels or fewer. Example: a
            // 6-channel source, a 2-channel output and DownMixAudioBoost 2 add "volume=2"; a boost
            // of exactly 1 adds nothing.
            if (outputAudioChannels.HasValue
                && outputAudioChannels.Value <= 2
                && audioStream is not null)
            {
                if (audioStream.Channels.HasValue)
                {
                    var channels = audioStream.Channels.Value;

                    if (channels > 5 && !encodingOptions.DownMixAudioBoost.Equals(1))
                    {
                        filters.Add("volume=" + encodingOptions.DownMixAudioBoost.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }

            // HLS and other non-progressive jobs are treated as copying timestamps even if
            // CopyTimestamps is false.
            bool isCopyTs = state.CopyTimestamps || state.TranscodingType != TranscodingJobType.Progressive;

            // Only set asetpts PTS-STARTPTS when we're not copying timestamps from source.
            if (state.SubtitleStreams.Any(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode && i.OriginalStream.IsTextSubtitleStream) && !isCopyTs)
            {
                // Example: a start of 125.4 seconds gives "asetpts=PTS-125/TB". Math.Round rounds
                // halves to even, so 2.5 seconds becomes 2.
                var seconds = TimeSpan.FromTicks(state.StartTimeTicks ?? 0).TotalSeconds;

                filters.Add(string.Format(CultureInfo.InvariantCulture, "asetpts=PTS-{0}/TB", Math.Round(seconds).ToString(CultureInfo.InvariantCulture)));
            }

            if (filters.Count > 0)
            {
                return string.Join(",", filters.ToArray());
            }
            else
            {
                // An empty string means no filter, and SetAudioArguments then sets no filter
                // option.
                return string.Empty;
            }
        }

        private static void SetupInput(FfmpegCommand command, EncodingJobInfo state)
        {
            InputFile input = command.Input0;
            int analyzeDuration = EncodingHelpers.GetAnalyzeDurationMs(state.MediaSource);
            if (analyzeDuration > 0)
            {
                // The helper returns milliseconds while ffmpeg's analyzeduration takes
                // microseconds, so 3000 ms becomes 3000000. Zero or less leaves ffmpeg's default.
                input.Options.analyzeduration = analyzeDuration * 1000; // microseconds
            }

            if (state.BaseRequest.StartTimeTicks > 0)
            {
                input.Options.ss = TimeSpan.FromTicks(state.BaseRequest.StartTimeTicks.Value);
            }

            // These checks see the demuxer already on the input, before any container-based
            // demuxer is set below.
            if (input.Demuxer is HlsDemuxer hlsDemuxer)
            {
                hlsDemuxer.live_start_index = state.MediaSource.TrancodeLiveStartIndex;
            }

            if (input.Demuxer is RtspDemuxer rtspDemuxer)
            {
                rtspDemuxer.rtsp_flags = RtspDemuxer.rtsp_flagsEnum.prefer_tcp;
                rtspDemuxer.buffer_size = 1_000_000;
            }

            // Values that are not integers are ignored, and the option is left unset.
            if (int.TryParse(state.InputAudioSync, NumberStyles.Integer, CultureInfo.InvariantCulture, out var audioSync))
            {
                command.Options.@async = audioSync;
            }

            // -1 is treated as "not set", so vsync is only passed for other integer values, cast
            // straight to the ffmpeg enum.
            if (int.TryParse(state.InputVideoSync, NumberStyles.Integer, CultureInfo.InvariantCulture, out var videoSync)
                && videoSync != -1)
            {
                command.Options.vsync = (GlobalOptions.vsyncEnum)videoSync;
            }

            // Native-rate reading (-re) is never used for RTSP sources.
            if (state.ReadInputAtNativeFramerate && state.MediaProtocol != MediaProtocol.Rtsp)
            {
                input.Options.re = true;
            }

            // Demuxer formats are not written to the command by default; only a video request
            // whose container has a matching demuxer turns this on and replaces the input's
            // demuxer.
            command.Configuration.SpecifyDemuxerFormat = false;

            if (state.IsVideoRequest && state.InputContainer.IsNotEmpty())
            {
                var featureDemuxer = EncodingHelpers.GetDemuxer(state.InputContainer.EnumFromStringOrAlias<MediaContainers>());
                if (featureDemuxer is not null)
                {
                    command.Configuration.SpecifyDemuxerFormat = true;
                    input.Demuxer = featureDemuxer;

                    if (featureDemuxer is Mp4Demuxer)
                    {
                        // The QuickTime demuxer is selected, and in addition "-f mp4" is written
                        // for it.
                        input.Options.f = "mp4";
                    }
                }
            }

            if (state.MediaSource.RequiresLooping)
            {
                // stream_loop -1 makes ffmpeg repeat the input without end. HTTP inputs
                // additionally reconnect on network errors and on 4xx or 5xx responses, with at
                // most 8 seconds between attempts.
                input.Options.stream_loop = -1;
                if (input.InputProtocol is HttpInputProtocol http)
                {
                    http.multiple_requests = true;
                    http.reconnect_streamed = true;
                    http.reconnect_on_network_error = true;
                    http.reconnect_on_http_error = "5xx,4xx";
                    http.reconnect_delay_max = 8;
                }
            }
        }

        private void SetupInputProtocol(InputFile inputFile, EncodingJobInfo state)
        {
            // The host's HTTP port is passed along with the path and headers, so the helper can
            // form URLs that point back to this server.
            EncodingHelpers.SetupInputProtocol(
                inputFile,
                state.MediaProtocol,
                state.MediaPath,
                state.RemoteHttpHeaders,
                environmentInfo,
                appHost.HttpPort);
        }

        /// <summary>
        /// Adds parameters to the video argument.
        /// </summary>
        /// <param name="state">The encoding job info.</param>
        /// <param name="videoDecoder">The video decoder.</param>
        /// <param name="videoEncoder">The video encoder.</param>
        /// <param name="command">The command we are building.</param>
        /// <param name="outputPath">The (possibly temporary) output path of the command.</param>
        private ClosedCaptionSource? SetVideoArguments(
            EncodingJobInfo state,
            ConfiguredVideoDecoder? videoDecoder,
            ConfiguredVideoEncoder? videoEncoder,
            FfmpegCommand command,
            string outputPath)
        {
            // Without video demands or a video output demand, nothing is configured and no
            // closed-caption source exists.
            if (transcodingDemands.VideoDemandsList is null)
            {
                return null;
            }

            var encodingDemand = transcodingDemands.VideoDemandsList.Get<VideoOutputDemand>();
            var decodingDemand = transcodingDemands.VideoDemandsList.Get<VideoInputDemand>();
            if (encodingDemand is null)
            {
                return null;
            }

            var video = command.Output0.Video0;

            // When the video is copied, or rotation is not baked into the frames, the source
            // rotation is carried as stream metadata instead. For example, 90 gives "rotate=90"; 0
            // writes nothing.
            if (encodingDemand.IsStreamCopy || !state.IsPhysicallyRotating)
            {
                int rotation = state.VideoStream?.Rotation ?? 0;
                if (rotation != 0)
                {
                    video.Options.metadata = $"rotate={rotation.ToString(CultureInfo.InvariantCulture)}";
                }
            }

            if (encodingDemand.BitstreamFilter.IsNotEmpty())
            {
                video.Options.bsf = encodingDemand.BitstreamFilter;
            }

            if (encodingDemand.InputFlags.HasValue)
            {
                // Demanded input flags are combined with any flags already present, not replacing
                // them.
                var inputFlags = command.Input0.Options.fflags.GetValueOrDefault();
                command.Input0.Options.fflags = inputFlags | encodingDemand.InputFlags.Value;
            }

            if (encodingDemand.GopInterval.HasValue)
            {
                // Equal GOP size and minimum keyframe interval give a fixed GOP. For libx264,
                // sc_threshold 0 also stops scene-change keyframes from breaking the fixed
                // interval.
                video.Options.GopSize = encodingDemand.GopInterval.Value;
                video.Options.keyint_min = encodingDemand.GopInterval.Value;

                if (videoEncoder!.Codec is VideoEncoderH264LibX)
                {
                    video.Options.sc_threshold = 0;
                }
            }

            if (encodingDemand.ForceKeyframesExpression.IsNotEmpty())
            {
                video.Options.force_key_frames = encodingDemand.ForceKeyframesExpression;
            }

            // HEVC in MP4 or HLS output gets the "hvc1" tag, whether it is encoded or
            // stream-copied from an HEVC source. The segment muxer used for HLS segments does not
            // match this test.
            if (command.Output0.Muxer is mp4 or hls)
            {
                if (encodingDemand.VideoMediaType == VideoMediaTypes.hevc
                    || (encodingDemand.IsStreamCopy
                        && decodingDemand is not null
                        && decodingDemand.VideoMediaType == VideoMediaTypes.hevc))
                {
                    command.Output0.Options.vtag = "hvc1";
                }
            }

            // Without a decoder from FindVideoDecoder, the automatic ffmpeg decoder is used with
            // an empty configuration.
            if (videoDecoder is null)
            {
                videoDecoder = new ConfiguredVideoDecoder(new VideoDecoderFfmpegAuto(), new CodecConfiguration());
            }

            var subtitleDemand = transcodingDemands.VideoDemandsList.Get<SubtitleBurnInDemand>();
            if (subtitleDemand is not null)
            {
                // Create additional directory for fonts extracted from the media file
                var fontsDir = Path.Combine(fileSystem.GetDirectoryName(outputPath), Path.GetFileNameWithoutExtension(outputPath)) + "_Fonts";
                // Fonts are extracted only when the folder is first created. If it already exists,
                // nothing is extracted and ExtraFontsDir is not set by this call.
                if (!fileSystem.DirectoryExists(fontsDir))
                {
                    fileSystem.CreateDirectory(fontsDir);

                    // Font extraction gets 10 seconds. ExtraFontsDir is set only when the fonts
                    // manager reports success, otherwise the burn-in uses no extra fonts folder.
                    using var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(10));

                    if (subtitleFontsManager.CreateTranscodingFontsDir(state.MediaSource, fontsDir, cancellationTokenSource.Token).GetAwaiter().GetResult())
                    {
                        subtitleDemand.ExtraFontsDir = fontsDir;
                    }
                }
            }

            // The factory picks a pipeline builder for the chosen encoder; after
            // SetupVideoPipeline has run, the builder exposes the closed-caption source it
            // produced, if any.
            var multiPassPipelineBuilder = PipelineBuilderFactory.CreatePipelineBuilder(videoEncoder, ffmpegManager, codecManager, state.TranscodeLog, toneMapOptions, diagnosticOptions, appHost);
            multiPassPipelineBuilder.SetupVideoPipeline(transcodingDemands.VideoDemandsList, command, videoDecoder, videoEncoder);

            return multiPassPipelineBuilder.ClosedCaptionSource;
        }

        private static SubtitleDecoderBase? GetSubtitleDecooder(
            EncodingJobInfo state,
            SubtitleStream? mediaStream)
        {
            // Only DVB bitmap subtitles get a decoder here, with compute_edt set on the dvbsub
            // decoder; all other codecs return null and use the default decoder.
            if (mediaStream?.SubtitleCodec == SubtitleMediaTypes.dvb_subtitle)
            {
                return new dvbsub {compute_edt = true};
            }

            return null;
        }

        private void AddSegmentedSubtitleOutputs(
            string outputPath,
            StreamState state,
            int startNumber,
            int videoSegmentLength,
            ConfiguredVideoEncoder? videoEncoder,
            FfmpegCommand command,
            string segmentListEntryPrefix,
            ClosedCaptionSource? closedCaptionSource = null)
        {
            // Checked once for all streams; OCR-converted subtitles are only output when some
            // subtitle demand list contains an OCR conversion demand.
            var hasOcrSubtitleDemands = transcodingDemands.SubtitleDemandsLists.Any(e => e.Contains<OcrConversionDemand>());

            var subtitleFormat = state.BaseRequest.ManifestSubtitles;
            // Separate subtitle segment outputs exist only when the request names a manifest
            // subtitle format and no subtitle is burned into the video.
            if (subtitleFormat.IsNotEmpty() && !state.SubtitleStreams.Any(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode))
            {
                // Only subtitles delivered through HLS and stored inside the media file are
                // segmented here.
                var subtitleStreams = state.SubtitleStreams
                    .Where(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Hls && !i.OriginalStream.IsExternal)
                    .Select(i => i.OriginalStream)
                    .ToList();

                var subtitleCodec = subtitleFormat.EnumFromStringOrAlias<SubtitleMediaTypes>();

                foreach (var stream in subtitleStreams)
                {
                    var subtitleDecoderInput =
                        command.Input0.SubtitleStreams.FirstOrDefault(e => e.Stream.Index == stream.Index);

                    var isClosedCaptionSubtitles = stream.IsClosedCaptions;
                    // A non-caption stream with no matching input stream is skipped. Caption
                    // streams have no subtitle input stream of their own and need the caption
                    // source from the video pipeline.
                    if (!isClosedCaptionSubtitles && subtitleDecoderInput is null)
                    {
                        continue;
                    }

                    if (isClosedCaptionSubtitles && closedCaptionSource is null)
                    {
                        state.TranscodeLog.AddWarning("Closed Caption stream in output but no closedCaptionSource generated");
                        continue;
                    }

                    // OCR subtitles are only converted for the selected subtitle stream.
                    if (stream.Extradata == "ocr" && (!hasOcrSubtitleDemands || stream.Index != state.BaseRequest.SubtitleStreamIndex))
                    {
                        continue;
                    }

                    if (subtitleDecoderInput is not null)
                    {
                        subtitleDecoderInput.Decoder = GetSubtitleDecooder(state, subtitleDecoderInput.Stream);
                    }

                    SubtitleEncoderBase? subtitleEncoder = null;

                    var subtitlePlaylistPath = HlsPlaylistGenerator.GetSubtitleVariantPlaylistPath(fileSystem, outputPath, stream.Index);

                    // Example: a subtitle playlist "X.m3u8" with format "vtt" gives segment files
                    // "X_%d.vtt" in the same folder.
                    var subtitleSegmentPath = Path.Combine(
                        fileSystem.GetDirectoryName(subtitlePlaylistPath),
                        Path.GetFileNameWithoutExtension(subtitlePlaylistPath)) + "_%d." + subtitleFormat;

                    var subtitleOutput = command.AddOutput(subtitleSegmentPath, new @file(), null);

                    // Captions are read from the video pipeline's caption source; other subtitles
                    // come straight from the input stream.
                    ISubtitleStreamSource? subtitleInput = isClosedCaptionSubtitles ? closedCaptionSource : subtitleDecoderInput;

                    var subtitleMapping = subtitleOutput.MapInputStream(subtitleInput);

                    // Replace default subtitle mapping
                    command.Disconnect(subtitleMapping);
                    command.Connect(subtitleInput, subtitleMapping);

                    // The encoder is created from the parsed format's enum name, which is also
                    // used below as the segment format.
                    subtitleEncoder = FeatureFactory.CreateSubtitleEncoder(subtitleCodec.ToString());

                    // The demands are looked up by source stream index; they decide what
                    // processing the subtitle pipeline inserts.
                    var subtitleDemands = transcodingDemands.GetSubtitleDemandsList(stream.Index);

                    var pipelineBuilder = new SubtitlePipelineBuilderDefault(appHost, ffmpegManager, state.TranscodeLog, diagnosticOptions);
                    command.Disconnect(subtitleMapping);
                    pipelineBuilder.SetupSubtitlePipeline(
                        subtitleDemands,
                        command,
                        subtitleInput,
                        subtitleMapping,
                        new ConfiguredSubtitleEncoder(subtitleEncoder));

                    // The input video is added to a WebVTT output as a reference stream only when
                    // ffmpeg supports it and the video is encoded, not copied.
                    if (ffmpegManager.FfmpegCapabilities.SupportsWebVttReferenceStream
                        && command.Input0.Video0 is not null
                        && subtitleFormat.EqualsIgnoreCase("vtt")
                        && videoEncoder!.Codec is not VideoEncoderStreamCopy)
                    {
                        subtitleOutput.MapInputStream(command.Input0.Video0);
                    }

                    var subtitleSegmentMuxer = new segment();
                    subtitleOutput.Muxer = subtitleSegmentMuxer;

                    subtitleSegmentMuxer.segment_list_entry_prefix = segmentListEntryPrefix;

                    subtitleSegmentMuxer.segment_format = subtitleCodec.ToString();
                    subtitleSegmentMuxer.segment_list_type = segment.segment_list_typeEnum.m3u8;
                    subtitleSegmentMuxer.segment_list = subtitlePlaylistPath;
                    // Subtitle segments use the video segment length and start number, so their
                    // numbering and timing follow the media playlist.
                    subtitleSegmentMuxer.segment_time = TimeSpan.FromSeconds(videoSegmentLength);
                    subtitleSegmentMuxer.segment_start_number = startNumber;
                    // Empty segments are still written, so the subtitle playlist has an entry for
                    // every segment time even without cues. Each segment, the first too, gets its
                    // own header.
                    subtitleSegmentMuxer.write_empty_segments = true;
                    subtitleSegmentMuxer.individual_header_trailer = true;
                    subtitleSegmentMuxer.write_header_trailer = true;
                    subtitleSegmentMuxer.break_non_keyframes = true;

                    // Same timing settings as the media output: five-second max delay, negative
                    // timestamps left alone, no metadata copied.
                    subtitleOutput.Options.max_delay = 5000000;
                    subtitleOutput.Options.avoid_negative_ts = OptionsOutput.avoid_negative_tsEnum.disabled;
                    subtitleOutput.Options.map_metadata = "-1";

                    if (EncodingHelpers.AllowTempSegmentWriting(ffmpegManager, diagnosticOptions))
                    {
                        subtitleSegmentMuxer.segment_write_temp = true;
                    }

                    if (ffmpegManager.FfmpegCapabilities.SupportsSegmentMinFrame)
                    {
                        // With min_frame_time available, frames before the restart point are
                        // dropped; example: 6-second segments from startNumber 10 give 60 seconds.
                        // Otherwise the same negative segment time delta as the media output is
                        // used.
                        subtitleSegmentMuxer.min_frame_time = TimeSpan.FromSeconds(videoSegmentLength * startNumber);
                    }
                    else
                    {
                        // Adjust for the playlist being retranscoded from a later keyframe
                        if (videoEncoder!.Codec is VideoEncoderStreamCopy || !EncodingHelpers.EnableFixedGOP(state.VideoStream))
                        {
                            if (startNumber > 0)
                            {
                                subtitleSegmentMuxer.segment_time_delta = TimeSpan.FromSeconds(-videoSegmentLength * startNumber);
                            }
                        }
                    }
                }
            }
        }

        private void SetupSubtitleStreams(EncodingJobInfo state, FfmpegCommand command)
        {
            // Diagnostics can turn off all embedded subtitle configuration; the streams stay
            // mapped but keep default settings.
            if (diagnosticOptions.TranscodingOptions.DisableStreamSubtitles)
            {
                return;
            }

            int subtitleIndex = 0;
            foreach (var subtitleStreamInfo in state.SubtitleStreams)
            {
                // Non-embedded streams are skipped without advancing subtitleIndex, which keeps it
                // aligned with MapStreams, where only embedded subtitles were mapped.
                if (subtitleStreamInfo.SubtitleDeliveryMethod != SubtitleDeliveryMethod.Embed)
                {
                    continue;
                }

                SubtitleEncoderBase? subtitleEncoder = null;
                var subtitleMapping = command.Output0.SubtitleStreams[subtitleIndex];

                var encodingCodec = subtitleStreamInfo.Codec;

                // An encoder is set only when the requested codec differs from the source codec;
                // the name "vtt" is changed to ffmpeg's "webvtt".
                if (!string.IsNullOrEmpty(encodingCodec)
                    && !string.Equals(encodingCodec, subtitleStreamInfo.OriginalStream.Codec, StringComparison.OrdinalIgnoreCase))
                {
                    if (encodingCodec.EqualsIgnoreCase("vtt"))
                    {
                        encodingCodec = "webvtt";
                    }

                    subtitleMapping.Encoder = subtitleEncoder = FeatureFactory.CreateSubtitleEncoder(encodingCodec);
                }

                var subtitleDemands = transcodingDemands.GetSubtitleDemandsList(subtitleStreamInfo.OriginalStream.Index);

                var subtitleDecoder = GetSubtitleDecooder(state, subtitleStreamInfo.OriginalStream.AsSubtitleStream());
                // When the codec stays the same but demands exist, an encoder for the source codec
                // is created anyway, so the processed subtitles can be encoded again.
                if (subtitleEncoder is null && subtitleDemands?.Count > 0)
                {
                    subtitleEncoder = FeatureFactory.CreateSubtitleEncoder(subtitleStreamInfo.OriginalStream.Codec);
                }

                var pipelineBuilder = new SubtitlePipelineBuilderDefault(appHost, ffmpegManager, state.TranscodeLog, diagnosticOptions);
                // The pipeline builder receives the decoder and encoder here, not the output
                // mapping.
                pipelineBuilder.SetupSubtitlePipeline(
                    subtitleDemands,
                    command,
                    new ConfiguredSubtitleDecoder(subtitleDecoder),
                    new ConfiguredSubtitleEncoder(subtitleEncoder));

                var subtitleNormalizedTrackLanguage = NormalizeTrackLanguage(subtitleStreamInfo.OriginalStream);
                if (subtitleNormalizedTrackLanguage.IsNotEmpty())
                {
                    subtitleMapping.Options.metadata = string.Format(CultureInfo.InvariantCulture, "language={0}", subtitleNormalizedTrackLanguage);
                }

                // Only the default flag is set; non-default streams keep whatever disposition they
                // had.
                if (subtitleStreamInfo.IsDefault)
                {
                    subtitleMapping.Options.disposition = "default";
                }

                subtitleIndex++;
            }
        }

        private string? NormalizeTrackLanguage(MediaStream? stream)
        {
            if (stream is not null
                && localizationManager.FindLanguageInfo(stream) is { } cultureDto)
            {
                // The language is written as a three-letter ISO code; streams the localization
                // manager cannot match give null, so no language metadata is added.
                return cultureDto.ThreeLetterISOLanguageName;
            }

            return null;
        }

        private void BuildDemands(EncodingJobInfo state)
        {
            var demandsBuilder = new DemandsBuilder(appHost, subtitleOptions, state.TranscodeLog);
            // Replaces the demands of any earlier build, using the subtitle options fixed when the
            // instance was created.
            transcodingDemands = demandsBuilder.BuildDemands(state, diagnosticOptions);
        }

        private FfmpegCommand CreateCommand()
        {
            CommandConfiguration configuration = new CommandConfiguration();

            // Force all Windows platforms to use the Windows escaping style for the command line arguments.
            if (environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows)
            {
                configuration.EscapingStyle = PathEscapingStyle.WindowsNoLiteralCaret;
            }
            else
            {
                configuration.EscapingStyle = PathEscapingStyle.Posix;
            }

            // y=true lets ffmpeg overwrite existing output files without asking.
            return new FfmpegCommand(configuration)
            {
                Options =
                {
                    y = true
                }
            };
        }
    }
}
