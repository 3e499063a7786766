/*
 * Prepares an ffmpeg input stream and command for decoding on an NVIDIA adapter; the decoder must
 * implement INvidiaCodec, because its device info supplies the adapter index written into the CUDA
 * device options.
 */
using System.Globalization;
using System.Text;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Common.Extensions;

namespace Emby.Codecs.Nvidia.Codecs.Decoders
{
    public class NvdecDecoderCommands : IVideoCodecCommands
    {
        public bool SetupVideoDecoder(
            VideoDecoderBase decoderBase,
            FfmpegCommand command,
            InputStreamVideo inputStream,
            bool keepAtHardware
        )
        {
            // A decoder that does not implement INvidiaCodec throws an invalid cast exception
            // here, before any option is set.
            var nvidiaDecoder = (Interfaces.INvidiaCodec)decoderBase;
            inputStream.Decoder = decoderBase.CreateFfmpegDecoder();
            inputStream.Options.threads = 1;

            // Setting hwaccel and its output format to cuda keeps decoded frames in GPU memory.
            if (keepAtHardware)
            {
                inputStream.Options.hwaccel = "cuda";
                inputStream.Options.hwaccel_output_format = "cuda";
            }

            if (command is not null)
            {
                command.Options.init_hw_device = string.Format(
                    CultureInfo.InvariantCulture,
                    "cuda=cu{0:D}:{0:D}",
                    nvidiaDecoder.NvidiaCodecInfo.DeviceInfo.Adapter
                );
            }
            else
            {
                // Without a command, the device is chosen per input by index alone; adapter 1
                // gives "1".
                inputStream.Options.hwaccel_device = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0:D}",
                    nvidiaDecoder.NvidiaCodecInfo.DeviceInfo.Adapter
                );
            }

            // This replaces the value set above, so for adapter 1 init_hw_device ends as
            // "cuda=cuda:1".
            if (command is not null)
                command.Options.init_hw_device = string.Format(
                    CultureInfo.InvariantCulture,
                    "cuda=cuda:{0:D}",
                    nvidiaDecoder.NvidiaCodecInfo.DeviceInfo.Adapter
                );
            return true;
        }
    }
}
