/*
 * Sets up ffmpeg's Quick Sync hardware device on systems where the GPU is chosen by DRM node.
 * SetupVideoDecoder switches the input stream to the qsv hardware decoder with frames left as qsv
 * surfaces. When a command is given, it also declares a qsv device named dev1 on that node and
 * makes it the filter device. SetupHardwareDeviceForFiltering is reached from the encoder side and
 * builds on whatever device string the command already carries instead of replacing it, so the
 * decoder setup is expected to run first when both are used.
 */
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using MediaBrowser.Model.Extensions;

namespace Emby.Codecs.QuickSync.Codecs.Decoders
{
    public class QsvDecoderCommandsVaDevice : IVideoCodecCommands
    {

        public bool SetupVideoDecoder(VideoDecoderBase decoderBase, FfmpegCommand command, InputStreamVideo inputStream, bool keepAtHardware)
        {
            var thisCodec = (IQsvCodec)decoderBase;

            inputStream.Decoder = decoderBase.CreateFfmpegDecoder();
            inputStream.Options.hwaccel = "qsv";
            inputStream.Options.hwaccel_output_format = "qsv";
            inputStream.Options.threads = 1;

            if (command != null)
            {
                var driNumber = thisCodec.QsvCodecInfo.DeviceInfo.DrmNode;
                // hw_any leaves the implementation choice open and only child_device pins the GPU.
                // The name dev1 is what the filtering setup relies on when it later finds a device
                // already declared.
                command.Options.init_hw_device = $"qsv=dev1:hw_any,child_device={driNumber}";
                command.Options.filter_hw_device = "dev1";
            }
            return true;
        }

        public static bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase parameters, FfmpegCommand command)
        {
            var thisCodec = (IQsvCodec)codecBase;
            var driNumber = thisCodec.QsvCodecInfo.DeviceInfo.DrmNode;
            if (command != null)
            {
                if (command.Options.init_hw_device.IsNotEmpty())
                {
                    if (!command.Options.init_hw_device.ContainsIgnoreCase("qsv"))
                    {
                        // A device exists but is not qsv, so a qsv device named qsvdev is derived
                        // from it with the @ syntax. This assumes that device was declared as
                        // dev1.
                        command.Options.init_hw_device2 += "qsv=qsvdev@dev1";
                        command.Options.filter_hw_device = "qsvdev";
                    }
                    else if (command.Options.filter_hw_device.IsNullOrEmpty())
                    {
                        // A qsv device is already declared, for example dev1 from
                        // SetupVideoDecoder, so it is reused and any filter device already chosen
                        // is kept.
                        command.Options.filter_hw_device = "dev1";
                    }
                }
                else
                {
                    // Nothing has been declared yet, for instance with software decoding, so a
                    // dedicated qsvdev is created on the encoder's DRM node.
                    command.Options.init_hw_device = $"qsv=qsvdev:hw_any,child_device={driNumber}";
                    command.Options.filter_hw_device = "qsvdev";
                }
            }
            return true;
        }
    }
}
