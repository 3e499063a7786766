/*
 * Describes how a QuickSync hardware decoder changes the processing state. Frames stay in the QSV
 * hardware context with the qsv pixel format, while SwPixelFormat records the matching memory
 * layout chosen from the input stream's pixel format. CalcHwState applies this and then lets the
 * base class compute the hardware video size. TranslatePixelFormat is virtual so subclasses can
 * change the mapping.
 */
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Codecs.QuickSync.Interfaces;

namespace Emby.Codecs.QuickSync.Codecs.Behavior;

/// <summary>
/// Class QuickSyncDecoderBehavior.
/// </summary>
/// <seealso cref="Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders.VideoDecoderBehaviorHardwareBase" />
public class QuickSyncDecoderBehavior : VideoDecoderBehaviorHardwareBase
{
    /// <summary>
    /// Calculates the hardware state.
    /// </summary>
    /// <param name="videoDecoder">The video decoder.</param>
    /// <param name="inputStreamVideo">The input stream video.</param>
    /// <param name="outputState">State of the output.</param>
    /// <param name="log">The log.</param>
    protected override void CalcHwState(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, VideoProcessingState outputState, ValidationLog log)
    {
        // A decoder that does not implement IQsvCodec gets only a warning, and outputState is left
        // unchanged.
        if (videoDecoder is not IQsvCodec)
        {
            log.AddWarning("{0}: No qsv decoder supplied", nameof(QuickSyncDecoderBehavior));
            return;
        }

        // Mapping problems only add warnings and never stop the hardware fields below from being
        // set.
        outputState.SwPixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
        outputState.HardwareContext = HardwareContexts.QSV;
        outputState.PixelFormat = ColorFormats.qsv;

        CalcHwVideoSize(videoDecoder, inputStreamVideo, outputState);
    }

    /// <summary>
    /// Translates the pixel format.
    /// </summary>
    /// <param name="videoDecoder">The video decoder.</param>
    /// <param name="inputStreamVideo">The input stream video.</param>
    /// <param name="log">The log.</param>
    /// <returns>ColorFormats.</returns>
    protected virtual ColorFormats TranslatePixelFormat(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, ValidationLog log)
    {
        // Null when the stream carries no pixel format, which skips the switch entirely.
        var pixelFmt = inputStreamVideo.Stream.PixelFormat?.ColorFormat;
        if (pixelFmt != null)
        {
            switch (pixelFmt.Value)
            {
                // Unknown leaves the switch and reaches the generic fallback below instead of the
                // mapping warning.
                case ColorFormats.Unknown:
                    break;
                // 8-bit 4:2:0 inputs, including full-range yuvj420p, map to nv12.
                case ColorFormats.yuv420p:
                case ColorFormats.yuvj420p:
                case ColorFormats.nv12:
                    return ColorFormats.nv12;
                // 10-bit 4:2:0 inputs map to p010, and 10-bit 4:2:2 inputs map to y210 below.
                case ColorFormats.yuv420p10:
                case ColorFormats.p010:
                    return ColorFormats.p010;
                case ColorFormats.yuv422p10:
                case ColorFormats.y210:
                    return ColorFormats.y210;
                // Any other format is logged with its value and then treated as nv12.
                default:
                    log.AddWarning("{0}: Unable to map video color format '{1}' to codec format", this.GetType().Name, inputStreamVideo.Stream.PixelFormat?.ColorFormat);
                    return ColorFormats.nv12;
            }
        }

        // Reached for a missing or Unknown format, and nv12 is the result of every fallback.
        log.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", this.GetType().Name);
        return ColorFormats.nv12;
    }
}
