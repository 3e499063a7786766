/*
 * Sets up ffmpeg's Quick Sync hardware device on Windows, where the GPU is chosen by adapter index
 * and the D3D flavour comes from the device's hardware context framework. SetupVideoDecoder points
 * the input stream at the qsv decoder. Given a command, it also declares a qsv device dev1 on that
 * adapter and binds both decoding and filtering to it. SetupHardwareDeviceForFiltering is the
 * encoder-side counterpart: it reuses a device already in the command, derives a qsv device from a
 * non-qsv one, or declares its own device named after the adapter. Both methods map adapters 0 to
 * 3 the same way but treat other indices differently.
 */
using System;
using System.Globalization;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using MediaBrowser.Model.Extensions;

namespace Emby.Codecs.QuickSync.Codecs.Decoders
{
    public class QsvDecoderCommandsWindows : IVideoCodecCommands
    {

        /// <summary>
        /// Indexed by adapter number: adapter 0 maps to hw, 1 to hw2 and so on, covering four
        /// adapters.
        /// </summary>
        private static readonly string[] QsvImpls = new string[]
        {
            "hw",
            "hw2",
            "hw3",
            "hw4"
        };

        public bool SetupVideoDecoder(VideoDecoderBase decoderBase, FfmpegCommand command, InputStreamVideo inputStream, bool keepAtHardware)
        {
            var thisCodec = (IQsvCodec)decoderBase;

            var adapterNumber = thisCodec.QsvCodecInfo.DeviceInfo.Adapter.ToString(CultureInfo.InvariantCulture);
            // Adapters outside 0 to 3 fall back to hw_any rather than indexing past the array;
            // child_device still names the actual adapter.
            var qsvImpl = thisCodec.QsvCodecInfo.DeviceInfo.Adapter switch
            {
                0 or 1 or 2 or 3 => QsvImpls[thisCodec.QsvCodecInfo.DeviceInfo.Adapter],
                _ => "hw_any"
            };
            inputStream.Decoder = decoderBase.CreateFfmpegDecoder();

            // Only the HEVC decoder gets a plugin setting; the other qsv decoders are used as
            // created.
            if (inputStream.Decoder is hevc_qsv hevcQsv)
            {
                hevcQsv.load_plugin = hevc_qsv.load_pluginEnum.hevc_hw;
            }
            inputStream.Options.hwaccel = "qsv";
            inputStream.Options.hwaccel_output_format = "qsv";
            // Testing has shown that a thread count value of 1 decreases the CPU overhead
            // of these decoders without significantly decreasing the processing frame rate.
            inputStream.Options.threads = 1;

            if (command != null)
            {
                // For adapter 1 this gives qsv=dev1:hw2,child_device=1.
                command.Options.init_hw_device = $"qsv=dev1:{qsvImpl},child_device={adapterNumber}";
                command.Options.filter_hw_device = "dev1";
                // Tying the input's hwaccel to dev1 makes decoding run on the same device the
                // filters use.
                inputStream.Options.hwaccel_device = "dev1";
                if (thisCodec.QsvCodecInfo.DeviceInfo.HardwareContextFramework == SecondaryFrameworks.D3d11va)
                {
                    // This is appended after child_device, so adapter 1 on D3d11va ends up as
                    // qsv=dev1:hw2,child_device=1,qsv_use_dx11=1.
                    command.Options.init_hw_device += ",qsv_use_dx11=1";
                }
            }

            return true;
        }

        public static bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase parameters, FfmpegCommand command)
        {
            var thisCodec = (IQsvCodec)codecBase;

            var adapterNumber = thisCodec.QsvCodecInfo.DeviceInfo.Adapter.ToString(CultureInfo.InvariantCulture);
            string qsvImpl;
            // Unlike the decoder path, an adapter outside 0 to 3 is rejected with an
            // ArgumentException instead of falling back to hw_any. The exception is raised even
            // when command is null.
            switch (thisCodec.QsvCodecInfo.DeviceInfo.Adapter)
            {
                case 0:
                    qsvImpl = "hw";
                    break;
                case 1:
                    qsvImpl = "hw2";
                    break;
                case 2:
                    qsvImpl = "hw3";
                    break;
                case 3:
                    qsvImpl = "hw4";
                    break;
                default:
                    throw new ArgumentException("qsv device number");
            }
            if (command != null)
            {
                if (command.Options.init_hw_device.IsNotEmpty())
                {
                    if (!command.Options.init_hw_device.ContainsIgnoreCase("qsv"))
                    {
                        // The existing device is not qsv, so qsvdev is derived from it. This
                        // assumes that device was declared as dev1.
                        command.Options.init_hw_device2 += "qsv=qsvdev@dev1";
                        command.Options.filter_hw_device = "qsvdev";
                    }
                    else if (command.Options.filter_hw_device.IsNullOrEmpty())
                    {
                        // A qsv device, such as dev1 from the decoder setup, is reused, and a
                        // filter device already chosen is left alone.
                        command.Options.filter_hw_device = "dev1";
                    }
                }
                else
                {
                    // Nothing has been declared yet, so a device named after the adapter is
                    // created: adapter 2 gives qsv=qd2:hw3,child_device=2 with filter device qd2.
                    command.Options.init_hw_device = $"qsv=qd{adapterNumber}:{qsvImpl},child_device={adapterNumber}";
                    command.Options.filter_hw_device = $"qd{adapterNumber}";
                    if (thisCodec.QsvCodecInfo.DeviceInfo.HardwareContextFramework == SecondaryFrameworks.D3d11va)
                    {
                        command.Options.init_hw_device += ",qsv_use_dx11=1";
                    }
                }
            }

            return true;
        }

    }
}
