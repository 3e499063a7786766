/*
 * Describes subtitles to render into the video frames: an internal stream index or an external
 * file and stream, character encoding, fonts, a style override, closed-caption options, a
 * timestamp expression, canvas and source sizes, a rendering rate, and nested subtitle processing
 * demands. FromOverlaydemand builds one from a SubtitleOverlayDemand.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
{
    public sealed class SubtitleBurnInDemand : VideoProcessingDemandBase
    {
        #region Static Factories
        public static SubtitleBurnInDemand FromOverlaydemand(
            SubtitleOverlayDemand overlayDemand
            )
        {
            // Only the external stream, the external path (stored as SubtitlePath) and IsExternal
            // are copied; the overlay's internal stream index, canvas size, source size and
            // processing demands stay at their defaults, so callers needing them must set them
            // afterwards.
            return new()
            {
                ExternalSubtitleStream = overlayDemand.ExternalSubtitleStream,
                SubtitlePath = overlayDemand.ExternalSubtitlePath,
                IsExternal = overlayDemand.IsExternal,
            };
        }
        #endregion Static Factories

        public string? CharEncoding { get; set; }
        public string? DefaultFontPath { get; set; }
        public string? DefaultFontFolder { get; set; }
        public string? ExtraFontsDir { get; set; }
        public string? ForceStyle { get; set; }
        /// <summary>
        /// Left at 0 by FromOverlaydemand, because the overlay's InternalSubtitleStreamIndex is not
        /// copied.
        /// </summary>
        public int InternalIndexInSubtitleStreams { get; set; }
        public Emby.Media.Model.Enums.ClosedCaptionType ClosedCaptionType { get; set; }
        public bool ClosedCaptionDisableRealtimeMode { get; set; }
        public bool ClosedCaptionUseClassicDisplayStyle { get; set; }
        public bool IsExternal { get; set; }
        public string? SetPtsExpression { get; set; }
        public string? SubtitlePath { get; set; }
        public Emby.Media.Model.Types.Resolution? InputStreamCanvasSize { get; set; }
        public Emby.Media.Model.Types.Resolution? SourceVideoSize { get; set; }
        public Emby.Media.Model.Types.Rational? SubtitleRenderingRate { get; set; }

        public Emby.Media.Model.Streams.SubtitleStream? ExternalSubtitleStream { get; set; }

        /// <summary>
        /// Nested subtitle processing demands that belong to this subtitle; null means none were
        /// given.
        /// </summary>
        public DemandsList? SubtitleProcessingDemands { get; set; }
    } // class SubtitleBurnInDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing
