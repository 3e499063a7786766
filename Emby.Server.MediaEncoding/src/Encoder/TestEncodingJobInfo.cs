/*
 * Adds progress reporting to an encoding job. Each progress callback works out a completion
 * percentage, passes it to Progress, and, when the request carries a device id, builds a
 * TranscodingInfo snapshot of the job's decoder, encoder, output and pipeline state and sends it
 * to the session manager under that device and play session. AwaitableTask exposes the job's
 * completion task for ITestEncodingJobInfo callers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.MediaEncoding.Tests;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.ProcessRun.Metrics;

namespace Emby.Server.MediaEncoding.Encoder
{
    public class TestEncodingJobInfo : EncodingJobInfo, ITestEncodingJobInfo
    {
        private readonly ISessionManager sessionManager;

        public TestEncodingJobInfo(
            ILogger logger,
            IMediaSourceManager mediaSourceManager,
            TranscodingJobType jobType,
            ISessionManager sessionManager)
            : base(logger, mediaSourceManager, jobType)
        {
            this.sessionManager = sessionManager;
        }

        public override void ReportTranscodingProgress(
            TimeSpan? transcodingStartPosition,
            TimeSpan? transcodingPosition,
            float framerate,
            double? percentComplete,
            long bytesTranscoded,
            int? bitRate,
            ProcessStatistics processStatistics,
            int? currentThrottle)
        {
            var ticks = transcodingPosition?.Ticks;
            var startTicks = transcodingStartPosition?.Ticks;

            var currentTicks = ticks ?? 0;

            // The percentage is derived only when the caller did not supply one. For example, a
            // position of 30 minutes in a 120-minute runtime gives 25. A zero or missing position,
            // or an unknown or zero runtime, leaves it null, which avoids dividing by zero.
            if (!percentComplete.HasValue && currentTicks > 0)
            {
                if (RunTimeTicks.HasValue && RunTimeTicks.Value > 0)
                {
                    var pct = (double)currentTicks / RunTimeTicks.Value;
                    percentComplete = pct * 100;
                }
            }

            if (percentComplete.HasValue)
            {
                Progress.Report(percentComplete.Value);
            }

            var deviceId = BaseRequest.DeviceId;
            // Without a device id nothing is sent to the session manager, though Progress has
            // already been updated.
            if (!string.IsNullOrEmpty(deviceId))
            {
                // Only the first audio stream feeds the audio fields, and it is null when the job
                // has no audio streams.
                var audioStream = AudioStreams.FirstOrDefault();
                var audioCodec = GetActualOutputAudioCodec(audioStream);
                var videoCodec = ActualOutputVideoCodec;

                var videoDecoderCodec = VideoDecoder?.Codec.MediaTypeName;
                // With no decoder, the left side is null rather than Unknown, so the fallback is
                // skipped and the media type stays null.
                if (VideoDecoder?.Codec.VideoMediaType == VideoMediaTypes.Unknown)
                {
                    // If the video type is not set, fall back to video codec name
                    videoDecoderCodec = VideoStream?.Codec?.ToUpperInvariant();
                }

                // A framerate of zero or less is reported as null. The bitrate falls back to
                // TotalOutputBitrate. The direct flags are set when the codec is "copy", compared
                // case-insensitively. Subtitle pipeline infos are copied into an array at report
                // time.
                var info = new MediaBrowser.Model.Session.TranscodingInfo
                {
                    Bitrate = bitRate ?? TotalOutputBitrate,
                    AudioCodec = audioCodec,
                    VideoCodec = videoCodec,

                    VideoDecoder = VideoDecoder?.Codec.Name,
                    VideoDecoderIsHardware = VideoDecoder?.Codec.IsHardwareCodec ?? false,
                    VideoDecoderMediaType = videoDecoderCodec,
                    VideoDecoderHwAccel = VideoDecoder?.Codec.SecondaryFramework.GetDetails(),
                    VideoEncoder = VideoEncoder?.Codec.Name,
                    VideoEncoderIsHardware = VideoEncoder?.Codec.IsHardwareCodec ?? false,
                    VideoEncoderMediaType = VideoEncoder?.Codec.MediaTypeName,
                    VideoEncoderHwAccel = VideoEncoder?.Codec.SecondaryFramework.GetDetails(),

                    SubProtocol = OutputSubProtocol,
                    Container = OutputContainer,
                    Framerate = framerate <= 0f ? null : framerate,
                    CompletionPercentage = percentComplete,
                    TranscodingStartPositionTicks = startTicks.HasValue ? startTicks.Value : null,
                    TranscodingPositionTicks = ticks.HasValue ? ticks.Value : null,
                    Width = OutputWidth,
                    Height = OutputHeight,
                    AudioChannels = GetActualOutputAudioChannels(audioStream),
                    AudioBitrate = GetActualOutputAudioBitRate(audioStream),
                    VideoBitrate = OutputVideoBitrate,
                    IsAudioDirect = string.Equals(audioStream?.Codec, "copy", System.StringComparison.OrdinalIgnoreCase),
                    IsVideoDirect = string.Equals(OutputVideoCodec, "copy", System.StringComparison.OrdinalIgnoreCase),
                    TranscodeReasons = TranscodeReasons,
                    ProcessStatistics = processStatistics,
                    CurrentThrottle = currentThrottle,
                    VideoPipelineInfo = TranscodeLog.VideoPipelineInfo,
                    SubtitlePipelineInfos = TranscodeLog.SubtitlePipelineInfos.ToArray()
                };

                sessionManager.ReportTranscodingInfo(deviceId, BaseRequest.PlaySessionId, info);
            }
        }

        /// <summary>
        /// Completes when the job's TaskCompletionSource is set, the same source that the media
        /// encoder's encode methods await.
        /// </summary>
        public Task<bool> AwaitableTask => TaskCompletionSource.Task;
    }
}
