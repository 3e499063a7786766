/*
 * Works out where a VAAPI decoder's output frames live and in what format. CalcHwState first
 * checks that the decoder is a VAAPI codec. If the input asks for a hardware output format, frames
 * stay on the GPU as vaapi_vld in a VAAPI context, and the size and underlying software format are
 * recorded too. Otherwise only the pixel format is set, which CalcHwState takes from
 * TranslatePixelFormat.
 */
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.Vaapi.Codecs.Behavior
{
    public class VaapiDecoderBehavior : VideoDecoderBehaviorHardwareBase
    {
        protected override void CalcHwState(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, VideoProcessingState outputState, ValidationLog log)
        {
            // A decoder that is not a VAAPI codec only adds a warning; outputState is left exactly
            // as it came in.
            if(videoDecoder is not IVaapiCodec)
            {
                log.AddWarning("{0}: No VAAPI decoder supplied", nameof(VaapiDecoderBehavior));
                return;
            }
            // A non-empty hwaccel_output_format keeps frames in GPU surfaces, so SwPixelFormat
            // holds the format behind those surfaces while PixelFormat names the hardware surface
            // type.
            if (inputStreamVideo.Options.hwaccel_output_format.IsNotEmpty())
            {
                outputState.SwPixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
                outputState.HardwareContext = HardwareContexts.VAAPI;
                outputState.PixelFormat = ColorFormats.vaapi_vld;
                CalcHwVideoSize(videoDecoder,inputStreamVideo,outputState);
            }
            else
            {
                // Without a hardware output format the frames arrive in system memory, so the
                // translated format becomes the visible pixel format.
                outputState.PixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
            }
        }

        /// <summary>
        /// yuv420p, yuvj420p and nv12 all map to nv12, and vaapi_vld and vdpau pass through
        /// unchanged. Null, Unknown and any other format log a warning and fall back to nv12; for
        /// example, yuv420p input yields nv12.
        /// </summary>
        protected virtual ColorFormats TranslatePixelFormat(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, ValidationLog log)
        {
            switch (inputStreamVideo.Stream.PixelFormat?.ColorFormat)
            {
                case ColorFormats.yuv420p:
                case ColorFormats.yuvj420p:
                case ColorFormats.nv12:
                    return ColorFormats.nv12;

                case ColorFormats.vaapi_vld:
                    return ColorFormats.vaapi_vld;

                case ColorFormats.vdpau:
                    return ColorFormats.vdpau;

                case null:
                case ColorFormats.Unknown:
                    log.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", GetType().Name);
                    break;

                default:
                    log.AddWarning("{0}: Unable to map video color format '{1}' to codec format", GetType().Name, inputStreamVideo.Stream.PixelFormat?.ColorFormat);
                    break;
            }
            return ColorFormats.nv12;
        }
    }
}
