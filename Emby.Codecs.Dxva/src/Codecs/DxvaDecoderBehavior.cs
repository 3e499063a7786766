/*
 * Works out the pixel format state a DXVA decoder produces for a video input stream. CalcHwState
 * first requires an IDxvaCodec, then branches on whether hwaccel_output_format is set on the input
 * options. The GPU branch fills HardwareContext, PixelFormat and SwPixelFormat, while the other
 * branch fills only PixelFormat. Both branches take their format from TranslatePixelFormat, which
 * reduces the stream's color format to an 8-bit one.
 */
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.Dxva.Codecs;

public class DxVaDecoderBehavior : VideoDecoderBehaviorHardwareBase
{
    protected override void CalcHwState(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo,
        VideoProcessingState outputState, ValidationLog log)
    {
        // A decoder that is not an IDxvaCodec only logs a warning, and outputState keeps whatever
        // values it already had.
        if (videoDecoder is not Interfaces.IDxvaCodec)
        {
            log.AddWarning("{0}: No DXVA decoder supplied", nameof(DxVaDecoderBehavior));
            return;
        }

        // DxVaDecoderCommands sets this only when frames stay on the GPU. In that case the pixel
        // format is dxva2_vld and the mapped format goes to SwPixelFormat.
        if (inputStreamVideo.Options.hwaccel_output_format.IsNotEmpty())
        {
            outputState.SwPixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
            outputState.HardwareContext = HardwareContexts.DXVA2;
            outputState.PixelFormat = ColorFormats.dxva2_vld;
            // CalcHwVideoSize is called only on this branch; the software branch below sets no
            // size, HardwareContext or SwPixelFormat.
            CalcHwVideoSize(videoDecoder, inputStreamVideo, outputState);
        }
        else
        {
            outputState.PixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
        }
    }

    /// <summary>
    /// Maps to the 8-bit format with the same chroma layout, so yuv422p10 becomes yuv422p.
    /// Unknown or unmapped input falls back to yuv420p with a warning.
    /// </summary>
    protected virtual ColorFormats TranslatePixelFormat(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo,
        ValidationLog log)
    {
        // This check covers a missing PixelFormat, a null ColorFormat and Unknown alike; after the
        // warning, control falls through to the yuv420p return at the end.
        if (inputStreamVideo.Stream.PixelFormat?.ColorFormat is null or ColorFormats.Unknown)
        {
            log.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default",
                GetType().Name);
        }
        else
        {
            // For example, yuv444p10 matches the second group and returns yuv444p, and yuvj420p
            // returns plain yuv420p.
            switch (inputStreamVideo.Stream.PixelFormat?.ColorFormat)
            {
                case ColorFormats.yuv420p:
                case ColorFormats.yuvj420p:
                case ColorFormats.yuv420p10:
                    return ColorFormats.yuv420p;
                case ColorFormats.yuv444p:
                case ColorFormats.yuv444p10:
                    return ColorFormats.yuv444p;
                case ColorFormats.yuv422p:
                case ColorFormats.yuv422p10:
                    return ColorFormats.yuv422p;
                default:
                    // The warnings in this method use GetType().Name, so a derived behavior logs
                    // its own name, while the warning in CalcHwState always names
                    // DxVaDecoderBehavior.
                    log.AddWarning("{0}: Unable to map video color format '{1}' to codec format",
                        GetType().Name, inputStreamVideo.Stream.PixelFormat?.ColorFormat);
                    break;
            }
        }

        return ColorFormats.yuv420p;
    }
}
