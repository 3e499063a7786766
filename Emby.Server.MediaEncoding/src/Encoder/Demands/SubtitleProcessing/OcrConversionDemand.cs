/*
 * Requests conversion of image-based subtitles to text by OCR, carrying the model status, mode,
 * selected features and a font size factor, plus a frame size and a downstream burn-in flag
 * grouped for speed optimization.
 */
using System.Collections.Generic;
using System.Text;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Server.MediaEncoding.Subtitles.Ocr;

namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
{
    public sealed class OcrConversionDemand
        : SubtitleProcessingDemandBase
    {
        public OcrModelStatus OcrModel { get; set; } = default!;
        public SubtitleOcrModes OcrMode { get; set; }
        /// <summary>
        /// Defaults to 100 unless a caller changes it.
        /// </summary>
        public int FontSizeFactor { get; set; } = 100;
        /// <summary>
        /// default! leaves the feature list null until a caller assigns one.
        /// </summary>
        public List<SubtitleOcrFeatures> SelectedOcrFeatures { get; set; } = default!;
        # region Optimize Speed
        public Resolution? FrameSize { get; set; } = default;
        public bool WillBurnInDownstream { get; set; } = false;
        #endregion

        public override string ToString()
        {
            return "OCR Conversion";
        }
    }
}
