/*
 * Decides the pixel format, hardware context and video size that come out of an Nvidia hardware
 * decoder. CalcHwState first checks that the decoder is an INvidiaCodec. It then either keeps
 * frames as cuda, with the mapped format recorded as SwPixelFormat, or outputs the mapped format
 * directly. TranslatePixelFormat maps the input stream's format to the one the decoder emits.
 */
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Codecs.Nvidia.Interfaces;

namespace Emby.Codecs.Nvidia.Codecs.Behavior
{
   public class NvidiaDecoderBehavior : VideoDecoderBehaviorHardwareBase
   {
      protected override void CalcHwState(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, VideoProcessingState outputState, ValidationLog log)
      {
         // Other decoders only get a warning, and outputState is left unchanged.
         if (videoDecoder is not INvidiaCodec)
         {
            log.AddWarning("{0}: No Nvidia decoder supplied", nameof(NvidiaDecoderBehavior));
            return;
         }

         // Any non-empty hwaccel_output_format selects the CUDA path, so PixelFormat becomes cuda
         // and the mapped format goes to SwPixelFormat.
         if (inputStreamVideo.Options.hwaccel_output_format.IsNotEmpty())
         {
            outputState.SwPixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
            outputState.HardwareContext = HardwareContexts.CUDA;
            outputState.PixelFormat = ColorFormats.cuda;
            CalcHwVideoSize(videoDecoder, inputStreamVideo, outputState);
         }
         else
         {
            // Without a hardware output format, the mapped format is the output itself, e.g.
            // yuv420p10 input gives p010.
            outputState.PixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
         }
      }

      protected virtual ColorFormats TranslatePixelFormat(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, ValidationLog log)
      {
         if (inputStreamVideo.Stream.PixelFormat?.ColorFormat is ColorFormats colorFormats)
         {
            switch (colorFormats)
            {
               // Unknown breaks out of the switch to the same warning and yuv420p fallback used
               // when the format is missing.
               case ColorFormats.Unknown:
                  break;

               // 8-bit 4:2:0 leaves the decoder as nv12, 10-bit as p010 and 12-bit as p016;
               // 4:2:2 and 4:4:4 leave it as yuv444p.
               case ColorFormats.yuv420p:
               case ColorFormats.yuva420p:
               case ColorFormats.yuvj420p:
               case ColorFormats.nv12:
                  return ColorFormats.nv12;

               case ColorFormats.yuv420p10:
               case ColorFormats.p010:
                  return ColorFormats.p010;

               case ColorFormats.yuv420p12:
               case ColorFormats.p012:
               case ColorFormats.p016:
                  return ColorFormats.p016;

               case ColorFormats.yuv444p:
               case ColorFormats.yuv444p10:
               case ColorFormats.yuv444p12:
               case ColorFormats.yuv422p:
               case ColorFormats.yuv422p10:
                  return ColorFormats.yuv444p;

               // Formats not listed are logged and treated as yuv420p rather than failing.
               default:
                  log.AddWarning("{0}: Unable to map video color format '{1}' to codec format", GetType().Name, inputStreamVideo.Stream.PixelFormat?.ColorFormat);
                  return ColorFormats.yuv420p;
            }
         }

         log.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", GetType().Name);
         return ColorFormats.yuv420p;
      }
   }
}
