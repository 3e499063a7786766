/*
 * Holds the state of one encoding job, shared by the code that builds the ffmpeg command and the
 * code that runs it. The constructor gives each job a fresh hex Id and its own transcode log, and
 * the request, source, streams and target values are set afterwards. Settings driven by the
 * request are read through GetOption with a codec and an option name. They are then parsed as
 * comma lists, invariant-culture integers or floats, giving null when the value is absent or
 * unparsable. ReportTranscodingProgress turns ffmpeg progress into a percentage for Progress, and
 * TaskCompletionSource carries the job's final outcome.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.ProcessRun.Metrics;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// One encoding job: the request, the media source and the streams chosen from it, the codecs
    /// picked for it, its transcoding log and its progress. Stream jobs (HLS) use StreamState,
    /// conversions this class.
    /// </summary>
    public class EncodingJobInfo
    {
        protected readonly ILogger Logger;
        protected readonly IMediaSourceManager MediaSourceManager;

        public EncodingJobInfo(ILogger logger, IMediaSourceManager mediaSourceManager, TranscodingJobType jobType)
        {
            Logger = logger;
            MediaSourceManager = mediaSourceManager;
            TranscodingType = jobType;
            // The "N" format gives 32 hex digits with no dashes, which EncoderBase uses as the
            // output file name.
            Id = Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
            TranscodeLog = new ValidationLog(logger);
        }

        public string Id { get; }

        public TranscodingJobType TranscodingType { get; set; }

        public BaseEncodingJobOptions BaseRequest { get; set; }

        public MediaSourceInfo MediaSource { get; set; }

        public User User { get; set; }

        public AuthorizationInfo AuthorizationInfo { get; set; }

        public string UserAgent { get; set; }

        public bool IsVideoRequest { get; set; }

        public string MediaPath { get; set; }

        public MediaProtocol MediaProtocol { get; set; }

        public string DirectMediaPath { get; set; }

        public MediaProtocol DirectMediaProtocol { get; set; }

        public string InputContainer { get; set; }

        public TransportStreamTimestamp InputTimestamp { get; set; }

        public string InputVideoSync { get; set; }

        public string InputAudioSync { get; set; }

        public bool ReadInputAtNativeFramerate { get; set; }

        public long? RunTimeTicks { get; set; }

        /// <summary>
        /// Header names compare case-insensitively, as HTTP header names do.
        /// </summary>
        public Dictionary<string, string> RemoteHttpHeaders { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string AlbumCoverPath { get; set; }

        public MediaStream VideoStream { get; set; }

        /// <summary>
        /// Empty rather than null by default, so TotalOutputBitrate can sum AudioStreams on a job
        /// that has no streams yet.
        /// </summary>
        public OutputStreamInfo[] AudioStreams { get; set; } = Array.Empty<OutputStreamInfo>();

        public OutputStreamInfo[] SubtitleStreams { get; set; } = Array.Empty<OutputStreamInfo>();

        /// <summary>
        /// The position of the burned-in subtitle stream among the internal subtitle streams; -1: none.
        /// </summary>
        public int InternalSubtitleStreamOffset { get; set; } = -1;

        public string[] SupportedVideoCodecs { get; set; } = Array.Empty<string>();

        public string OutputVideoCodec { get; set; }

        /// <summary>
        /// The codec the output video has: the source's when it is copied.
        /// </summary>
        public string ActualOutputVideoCodec => string.Equals(OutputVideoCodec, "copy", StringComparison.OrdinalIgnoreCase) ? VideoStream?.Codec : OutputVideoCodec;

        public int? OutputVideoBitrate { get; set; }

        public int? OutputWidth { get; set; }

        public int? OutputHeight { get; set; }

        public string OutputContainer { get; set; }

        /// <summary>
        /// The file a conversion writes.
        /// </summary>
        public string OutputFilePath { get; set; }

        public string OutputSubProtocol { get; set; }

        public string TranscodeReasons => BaseRequest?.TranscodeReasons;

        /// <summary>
        /// Adds the video bitrate and each audio stream's actual bitrate, counting missing values
        /// as 0, and turns a total of 0 into null. For example, 4,000,000 of video plus two audio
        /// streams at 192,000 gives 4,384,000.
        /// </summary>
        public int? TotalOutputBitrate => (OutputVideoBitrate ?? 0) + AudioStreams.Sum(a => GetActualOutputAudioBitRate(a) ?? 0) is var total && total > 0 ? total : null;

        public string TargetVideoProfile { get; set; }

        public double? TargetVideoLevel { get; set; }

        public string TargetVideoCodecTag { get; set; }

        public int? TargetVideoBitDepth { get; set; }

        public float? TargetFramerate { get; set; }

        public ExtendedVideoTypes? TargetExtendedVideoType { get; set; }

        public ExtendedVideoSubTypes? TargetExtendedVideoSubType { get; set; }

        public bool? IsTargetInterlaced { get; set; }

        public bool IsPhysicallyRotatingByRequest { get; set; }

        /// <summary>
        /// Whether the output is turned upright: by request, or because the source says it is rotated.
        /// </summary>
        public bool IsPhysicallyRotating => IsPhysicallyRotatingByRequest || (VideoStream?.Rotation ?? 0) != 0;

        public bool CopyTimestamps { get; set; }

        /// <summary>
        /// Read from the request on each access, so it is null until BaseRequest is set.
        /// </summary>
        public long? StartTimeTicks => BaseRequest?.StartTimeTicks;

        public ValidationLog TranscodeLog { get; }

        public ConfiguredVideoEncoder VideoEncoder { get; set; }

        public ConfiguredVideoDecoder VideoDecoder { get; set; }

        public bool DisableHardwareEncoding { get; set; }

        public bool DisableHardwareDecoding { get; set; }

        public string SegmentContainer { get; set; }

        public string SegmentMuxer { get; set; }

        public int SegmentLength { get; set; }

        public bool EnableFMP4 { get; set; }

        public bool IsSegmentedLiveStream { get; set; }

        public ISegmentSource SegmentSource { get; set; }

        public IProgress<double> Progress { get; set; } = new Progress<double>();

        /// <summary>
        /// RunContinuationsAsynchronously keeps awaiting code from running inline inside the Exited
        /// handler that completes the task.
        /// </summary>
        public TaskCompletionSource<bool> TaskCompletionSource { get; } = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        /// <summary>
        /// Breaking segments on non-key frames is allowed only for copied video, and only where the
        /// request allows it.
        /// </summary>
        public bool EnableBreakOnNonKeyFrames(bool isVideoStreamCopy)
        {
            // Progressive conversions never break on non-key frames, whatever the request says.
            if (TranscodingType == TranscodingJobType.Progressive)
            {
                return false;
            }

            // The option is looked up with no codec, and only the text "true", in any letter case,
            // enables it.
            return isVideoStreamCopy && string.Equals(BaseRequest?.GetOption(null, "breakonnonkeyframes"), "true", StringComparison.OrdinalIgnoreCase);
        }

        public bool DeInterlace(string videoCodec, bool forceDeinterlaceIfSourceIsInterlaced)
        {
            // BaseRequest must be set here, unlike in the option helpers. An explicit request
            // wins: either the DeInterlace flag or the codec's "deinterlace" option. Otherwise the
            // video is deinterlaced only when forcing is asked for and the source video stream is
            // flagged as interlaced.
            if (BaseRequest.DeInterlace || string.Equals(BaseRequest.GetOption(videoCodec, "deinterlace"), "true", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return forceDeinterlaceIfSourceIsInterlaced && (VideoStream?.IsInterlaced ?? false);
        }

        public string GetRequestedLevel(string codec) => GetOptionValue(codec, "level");

        public string[] GetRequestedProfiles(string codec) => GetOptionList(codec, "profile");

        public string[] GetRequestedVideoRanges(string codec) => GetOptionList(codec, "videorange");

        public string[] GetRequestedCodecTags(string codec) => GetOptionList(codec, "codectag");

        public string[] GetRequestedExcludedCodecTags(string codec) => GetOptionList(codec, "excludedcodectag");

        public int? GetRequestedMaxRefFrames(string codec) => GetOptionInt(codec, "maxrefframes");

        public int? GetRequestedVideoBitDepth(string codec) => GetOptionInt(codec, "videobitdepth");

        public int? GetRequestedAudioBitDepth(string codec) => GetOptionInt(codec, "audiobitdepth");

        public float? GetRequestedMaxFramerate(string codec) => GetOptionFloat(codec, "maxframerate");

        public float? GetRequestedFramerate(string codec) => GetOptionFloat(codec, "framerate");

        /// <summary>
        /// The frame rate the output is limited to, when the request sets one.
        /// </summary>
        public double? GetTargetFramerate(string codec) => GetRequestedMaxFramerate(codec) ?? GetRequestedFramerate(codec);

        public int? GetRequestedAudioChannels(OutputStreamInfo outputStream, string codec)
        {
            var value = GetOptionInt(codec, "audiochannels");
            // Order of precedence: the codec option, then the stream's requested channels, then
            // MaxAudioChannels, then AudioChannels. For example, with no option set and a stream
            // asking for 2 channels, the result is 2 even when MaxAudioChannels is 6.
            return value ?? outputStream?.RequestedChannels ?? BaseRequest.MaxAudioChannels ?? BaseRequest.AudioChannels;
        }

        public int? GetOutputAudioSampleRate(OutputStreamInfo outputStream)
        {
            // A copied stream keeps its source sample rate, so no rate is set for it.
            if (string.Equals(outputStream?.Codec, "copy", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return outputStream?.RequestedSampleRate ?? BaseRequest.AudioSampleRate;
        }

        public string GetActualOutputAudioCodec(OutputStreamInfo outputStream) => outputStream?.GetActualCodec();

        public string GetActualOutputAudioProfile(OutputStreamInfo outputStream)
        {
            // Only a copied stream has a known profile, which is taken from its source stream; an
            // encoded stream gives null.
            return string.Equals(outputStream?.Codec, "copy", StringComparison.OrdinalIgnoreCase) ? outputStream.OriginalStream?.Profile : null;
        }

        public int? GetActualOutputAudioChannels(OutputStreamInfo outputStream) => outputStream?.GetActualChannels();

        public int? GetActualOutputAudioBitRate(OutputStreamInfo outputStream)
        {
            // Passes whether the job produces video, and the stream's actual channel count, to the
            // stream's own bitrate calculation.
            return outputStream?.GetActualBitRate(IsVideoRequest, GetActualOutputAudioChannels(outputStream));
        }

        /// <summary>
        /// A finished segment, as ffmpeg's segment report gives it; stream jobs keep track of them.
        /// </summary>
        public virtual void ReportSegmentComplete(string name, int index, double? start, double? end, double duration, string path)
        {
        }

        /// <summary>
        /// The progress of a conversion goes to Progress, in percent of the runtime.
        /// </summary>
        public virtual void ReportTranscodingProgress(TimeSpan? transcodingStartPosition, TimeSpan? transcodingPosition, float framerate, double? percentComplete, long bytesTranscoded, int? bitRate, ProcessStatistics processStatistics, int? currentThrottle)
        {
            // When ffmpeg gives no percentage, one is computed from position over runtime; for
            // example, 30 minutes into a 2-hour runtime gives 25. The step is skipped when the
            // runtime is null or not positive, which also avoids dividing by zero.
            if (!percentComplete.HasValue && transcodingPosition.HasValue && RunTimeTicks > 0)
            {
                percentComplete = 100.0 * transcodingPosition.Value.Ticks / RunTimeTicks.Value;
            }

            if (percentComplete.HasValue)
            {
                Progress.Report(percentComplete.Value);
            }
        }

        /// <summary>
        /// Null when no request is set; the list helper turns null into an empty array, and the
        /// number helpers turn it into null.
        /// </summary>
        private string GetOptionValue(string codec, string name) => BaseRequest?.GetOption(codec, name);

        private string[] GetOptionList(string codec, string name)
        {
            // For example, "high, main,,baseline" gives high, main and baseline: blank entries are
            // dropped and each entry is trimmed.
            return (GetOptionValue(codec, name) ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }

        private int? GetOptionInt(string codec, string name)
        {
            // Invariant culture makes "5" parse to 5 on any server locale, while text such as
            // "5.0" fails NumberStyles.Integer and gives null.
            return int.TryParse(GetOptionValue(codec, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : null;
        }

        private float? GetOptionFloat(string codec, string name)
        {
            // Invariant culture means "23.976" always reads as 23.976, whatever decimal separator
            // the server locale uses.
            return float.TryParse(GetOptionValue(codec, name), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : null;
        }
    }
}
