/*
 * Decides the pixel formats that a D3D11VA-decoded video stream will have after decoding.
 * CalcHwState checks whether hwaccel_output_format was set on the input, as Dx11vaDecoderCommands
 * does when frames stay on the GPU. If it was set, the output state describes d3d11 hardware
 * frames with a software format behind them; if not, it describes plain software frames.
 * TranslatePixelFormat reduces the input stream's color format to one of three codec formats and
 * falls back to yuv420p.
 */
using Emby.Codecs.Dxva.Interfaces;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.Dxva.CodecsDx11;

public class Dx11VaDecoderBehavior : VideoDecoderBehaviorHardwareBase
{
    protected override void CalcHwState(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo,
        VideoProcessingState outputState, ValidationLog log)
    {
        // Only decoders that implement IDxvaCodec are handled; for any other decoder the warning
        // is logged and outputState is left unchanged.
        if (videoDecoder is not IDxvaCodec codec)
        {
            log.AddWarning("{0}: No D3D11VA decoder supplied", nameof(Dx11VaDecoderBehavior));
            return;
        }

        // A non-empty output format means frames stay as D3D11 textures, so PixelFormat becomes
        // d3d11 and the real sample layout moves to SwPixelFormat.
        if (inputStreamVideo.Options.hwaccel_output_format.IsNotEmpty())
        {
            outputState.SwPixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
            outputState.HardwareContext = HardwareContexts.D3D11VA;
            outputState.PixelFormat = ColorFormats.d3d11;
            CalcHwVideoSize(videoDecoder, inputStreamVideo, outputState);
        }
        else
        {
            outputState.PixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
        }
    }

    protected virtual ColorFormats TranslatePixelFormat(VideoDecoderBase videoDecoder,
        InputStreamVideo inputStreamVideo, ValidationLog log)
    {
        // Example: a p010 stream maps to yuv420p10 and an xv30 stream maps to yuv444p10. A null
        // format logs a warning and Unknown stays silent, and both fall through to yuv420p.
        switch (inputStreamVideo.Stream.PixelFormat?.ColorFormat)
        {
            case null:
                log.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", GetType().Name);
                break;
            case ColorFormats.Unknown:
                break;
            case ColorFormats.nv12:
            case ColorFormats.yuv420p:
                return ColorFormats.yuv420p;
            case ColorFormats.yuv420p10:
            case ColorFormats.p010:
                return ColorFormats.yuv420p10;
            case ColorFormats.yuv444p10:
            case ColorFormats.xv30:
                return ColorFormats.yuv444p10;
            default:
                log.AddWarning("{0}: Unable to map video color format '{1}' to codec format", GetType().Name,
                    inputStreamVideo.Stream.PixelFormat?.ColorFormat);
                break;
        }

        return ColorFormats.yuv420p;
    }
}
