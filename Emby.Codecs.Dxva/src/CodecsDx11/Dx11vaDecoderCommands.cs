/*
 * Sets the ffmpeg options that make an input stream decode through D3D11VA on the adapter held in
 * the codec's DxvaCodecInfo, either keeping frames on that device or letting ffmpeg return them to
 * system memory.
 */
using System.Globalization;
using Emby.Codecs.Dxva.Interfaces;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.Dxva.CodecsDx11;

public class Dx11vaDecoderCommands : IVideoCodecCommands
{
    public bool SetupVideoDecoder(VideoDecoderBase decoderBase, FfmpegCommand command, InputStreamVideo inputStream,
        bool keepAtHardware)
    {
        // Callers must pass a decoder that implements IDxvaCodec, because this direct cast throws
        // InvalidCastException otherwise.
        var decoder = (IDxvaCodec)decoderBase;

        inputStream.Options.threads = 1;
        inputStream.Options.hwaccel = "d3d11va";
        // With adapter 1, keepAtHardware yields init_hw_device "d3d11va=dev1:1" and hwaccel_device
        // "dev1", which names that initialized device; otherwise hwaccel_device is just "1".
        if (keepAtHardware)
        {
            command.Options.init_hw_device = string.Format(CultureInfo.InvariantCulture, "d3d11va=dev1:{0}",
                decoder.DxvaCodecInfo.DeviceInfo.Adapter);
            inputStream.Options.hwaccel_output_format = ColorFormats.d3d11.ToString();
            inputStream.Options.hwaccel_device = "dev1";
        }
        else
        {
            inputStream.Options.hwaccel_device =
                decoder.DxvaCodecInfo.DeviceInfo.Adapter.ToString("D", CultureInfo.InvariantCulture);
        }

        return true;
    }
}
