/*
 * Sets the ffmpeg input options for DXVA2 decoding on the adapter of an IDxvaCodec. With
 * keepAtHardware it also sets hwaccel_output_format, the value DxVaDecoderBehavior checks to
 * choose its GPU branch.
 */
using Emby.Codecs.Dxva.Interfaces;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using System.Globalization;

namespace Emby.Codecs.Dxva.Codecs;

public class DxVaDecoderCommands : IVideoCodecCommands
{
    public bool SetupVideoDecoder(VideoDecoderBase decoderBase, FfmpegCommand command, InputStreamVideo inputStream,
        bool keepAtHardware)
    {
        // This is a direct cast, so a decoder that is not an IDxvaCodec throws
        // InvalidCastException before any option is set.
        IDxvaCodec codec = (IDxvaCodec)decoderBase;

        inputStream.Options.hwaccel = "dxva2";
        inputStream.Options.threads = 1;

        if (keepAtHardware)
        {
            // Declares a device named dev1 on the adapter, so adapter 1 gives dxva2=dev1:1; the
            // hwaccel_device below refers to that name.
            command.Options.init_hw_device =
                $"dxva2=dev1:{codec.DxvaCodecInfo.DeviceInfo.Adapter.ToString("D", CultureInfo.InvariantCulture)}";
            inputStream.Options.hwaccel_output_format = ColorFormats.dxva2_vld.ToString();
            inputStream.Options.hwaccel_device = "dev1";
        }
        else
        {
            // Without keepAtHardware no named device is created, and the adapter number goes
            // straight into hwaccel_device.
            inputStream.Options.hwaccel_device =
                codec.DxvaCodecInfo.DeviceInfo.Adapter.ToString("D", CultureInfo.InvariantCulture);
        }

        return true;
    }
}
