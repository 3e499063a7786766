/*
 * Prepares ffmpeg command options for VAAPI work on the DRM node taken from the codec's
 * VaapiCodecInfo. SetupVideoDecoder sets up an input stream for hardware decoding. The static
 * SetupHardwareDeviceForFiltering declares a VAAPI device for filters and is called by the HEVC
 * encoder's command class. Both return true on every path.
 */
using System.Globalization;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Media.Common.Extensions;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using MediaBrowser.Model.Extensions;

namespace Emby.Codecs.Vaapi.Codecs.Decoders;

/// <inheritdoc />
public class VaapiDecoderCommands : IVideoCodecCommands
{
    /// <inheritdoc />
    public bool SetupVideoDecoder(VideoDecoderBase codecBase, FfmpegCommand command, InputStreamVideo inputStream,
        bool keepAtHardware)
    {
        // The cast throws if codecBase does not implement IVaapiCodec.
        var deviceNode = ((IVaapiCodec)codecBase).VaapiCodecInfo.DeviceInfo.DrmNode;
        inputStream.Decoder = codecBase.CreateFfmpegDecoder();
        inputStream.Options.hwaccel = "vaapi";
        inputStream.Options.threads = 1;
        // Keeping frames in hardware needs a named device, so the command declares it as dev1 and
        // the input refers to it by that name.
        if (keepAtHardware)
        {
            // For a node N this yields "vaapi=dev1:N".
            command.Options.init_hw_device = string.Format(CultureInfo.InvariantCulture, "vaapi=dev1:{0}", deviceNode);
            inputStream.Options.hwaccel_output_format = "vaapi";
            inputStream.Options.hwaccel_device = "dev1";
        }
        else
        {
            // No hardware output format is set, so the node path is passed to the input directly
            // instead of through a named device.
            inputStream.Options.hwaccel_device = deviceNode;
        }

        return true;
    }
    
    public static bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase,
        EncoderParametersBase parameters,
        FfmpegCommand? command)
    {
        var vaapi = (IVaapiCodec)codecBase;
        var deviceNode = vaapi.VaapiCodecInfo.DeviceInfo.DrmNode;
        if (command is not null)
        {
            // If a device that is not VAAPI is already declared, a second one, vadev, is derived
            // from dev1. An existing VAAPI device is left untouched.
            if (command.Options.init_hw_device.IsNotEmpty())
            {
                if (!command.Options.init_hw_device.ContainsIgnoreCase("vaapi"))
                {
                    command.Options.init_hw_device2 += "vaapi=vadev@dev1";
                    command.Options.filter_hw_device = "vadev";
                }
            }
            else
            {
                // Adapter 0 with node N yields "vaapi=vad0:N" and filter device "vad0".
                command.Options.init_hw_device = $"vaapi=vad{vaapi.VaapiCodecInfo.DeviceInfo.Adapter}:{deviceNode}";
                command.Options.filter_hw_device = $"vad{vaapi.VaapiCodecInfo.DeviceInfo.Adapter}";
            }
        }

        return true;
    }
}
