/*
 * Describes subtitles to overlay on the video, chosen by internal stream index or by external path
 * and stream, with canvas and source video sizes and nested processing demands;
 * SubtitleBurnInDemand.FromOverlaydemand copies part of it.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class SubtitleOverlayDemand : VideoProcessingDemandBase
    {
        public string? ExternalSubtitlePath { get; set; }
        public Emby.Media.Model.Types.Resolution? InputStreamCanvasSize { get; set; }
        /// <summary>
        /// Not carried over by SubtitleBurnInDemand.FromOverlaydemand.
        /// </summary>
        public int InternalSubtitleStreamIndex { get; set; }
        public bool IsExternal { get; set; }
        public Emby.Media.Model.Streams.SubtitleStream? ExternalSubtitleStream { get; set; }
        public Emby.Media.Model.Types.Resolution? SourceVideoSize { get; set; }

        public DemandsList? SubtitleProcessingDemands { get; set; }
    } // class SubtitleOverlayDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
