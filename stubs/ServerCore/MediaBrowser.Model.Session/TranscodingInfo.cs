// Stand-in for the server core: what a session's transcoding does.
namespace MediaBrowser.Model.Session
{
    public class TranscodingInfo
    {
        public string VideoCodec { get; set; }
        public string AudioCodec { get; set; }
        public string Container { get; set; }
        public string SubProtocol { get; set; }
        public int? Bitrate { get; set; }
        public int? AudioBitrate { get; set; }
        public int? VideoBitrate { get; set; }
        public int? AudioChannels { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public float? Framerate { get; set; }
        public double? CompletionPercentage { get; set; }
        public long? TranscodingPositionTicks { get; set; }
        public long? TranscodingStartPositionTicks { get; set; }
        public bool IsAudioDirect { get; set; }
        public bool IsVideoDirect { get; set; }
        public string TranscodeReasons { get; set; }
        public string VideoDecoder { get; set; }
        public bool VideoDecoderIsHardware { get; set; }
        public string VideoDecoderMediaType { get; set; }
        public string VideoDecoderHwAccel { get; set; }
        public string VideoEncoder { get; set; }
        public bool VideoEncoderIsHardware { get; set; }
        public string VideoEncoderMediaType { get; set; }
        public string VideoEncoderHwAccel { get; set; }
        public int? CurrentThrottle { get; set; }
        public MediaBrowser.Model.ProcessRun.Metrics.ProcessStatistics ProcessStatistics { get; set; }
        public MediaBrowser.Model.Session.Transcoding.VideoPipelineInfo VideoPipelineInfo { get; set; }
        public MediaBrowser.Model.Session.Transcoding.VideoPipelineInfo[] SubtitlePipelineInfos { get; set; }
    }
}
