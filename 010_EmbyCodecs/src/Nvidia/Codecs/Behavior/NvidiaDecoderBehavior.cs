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
         // A decoder that is not an Nvidia codec leaves outputState untouched and only logs a
         // warning.
         if (videoDecoder is not INvidiaCodec)
         {
            log.AddWarning("{0}: No Nvidia decoder supplied", nameof(NvidiaDecoderBehavior));
            return;
         }

         // Any requested hardware output format keeps frames on the GPU. PixelFormat becomes Cuda
         // and the mapped format goes to SwPixelFormat. Otherwise the mapped format becomes
         // PixelFormat itself.
         if (inputStreamVideo.Options.hwaccel_output_format.IsNotEmpty())
         {
            outputState.SwPixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
            outputState.HardwareContext = HardwareContexts.Cuda;
            outputState.PixelFormat = ColorFormats.Cuda;
            CalcHwVideoSize(videoDecoder, inputStreamVideo, outputState);
         }
         else
         {
            outputState.PixelFormat = TranslatePixelFormat(videoDecoder, inputStreamVideo, log);
         }
      }

      protected virtual ColorFormats TranslatePixelFormat(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, ValidationLog log)
      {
         if (inputStreamVideo.Stream.PixelFormat?.ColorFormat is ColorFormats colorFormats)
         {
            switch (colorFormats)
            {
               // None breaks out to the unknown-format warning below, which also falls back to
               // YUV.
               case ColorFormats.None:
                  break;

               case ColorFormats.YUV:
               case ColorFormats.YUVA:
               case ColorFormats.YUVJ:
                  return ColorFormats.YUV;

               case ColorFormats.Y210_Y212_Y216_YUV422P10:
               case ColorFormats.Nv12_Nv21_P010_Y410_V410:
                  return ColorFormats.Y210_Y212_Y216_YUV422P10;

               case ColorFormats.Y416_Y412_Y410_U_V_P012_P016:
               case ColorFormats.P016_P012:
                  return ColorFormats.P016_P012;

               case ColorFormats.Y444_YUV444:
               case ColorFormats.Y444P10_YUVA444:
               case ColorFormats.Y444_Y440_Y411_Y410_Y411:
               case ColorFormats.Y422_Y210_Y212_Y216_YUV422P10:
                  return ColorFormats.Y444_YUV444;

               case ColorFormats.Y400:
               case ColorFormats.Y420_Y210_Cpu_YUVJ420P_YUV420P10_YUVA420P10:
               case ColorFormats.Cpu:
                  return ColorFormats.Y420_Y210_Cpu_YUVJ420P_YUV420P10_YUVA420P10;

               // An unmapped format falls back to YUV with a warning, so this method never returns
               // None.
               default:
                  log.AddWarning("{0}: Unable to map video color format '{1}' to codec format", GetType().Name, inputStreamVideo.Stream.PixelFormat?.ColorFormat);
                  return ColorFormats.YUV;
            }
         }

         log.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", GetType().Name);
         return ColorFormats.YUV;
      }
   }
}
