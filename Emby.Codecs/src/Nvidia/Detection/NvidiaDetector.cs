/*
 * Builds decoder and encoder objects for every NVIDIA device in a detection result and collects
 * them into one list shared with the creators. Each device that has device info gets a
 * NvidiaDeviceInfo with a fixed capability set. Its supported 8-bit decoder entries are then
 * turned into decoders, together with the bit depths supported for the same codec name. CUVID
 * variants are also created for h264, hevc, av1 and mpeg2video. Encoders follow. An exception is
 * logged and ends only that device's processing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Codecs.Decoders;
using Emby.Codecs.Nvidia.Codecs.Encoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Nvidia.Detection
{
    internal sealed class NvidiaDetector : IDisposable
    {
        private readonly ILogger logger;
        private readonly List<Server.MediaEncoding.Codecs.CodecBase> codecList;

        public NvidiaDetector(ILogger logger, List<Server.MediaEncoding.Codecs.CodecBase> codecList)
        {
            this.logger = logger;
            this.codecList = codecList;
        }

        public void DoCodecs(DetectResult detectResult)
        {
            if (detectResult.Devices == null)
            {
                return;
            }

            foreach (Device device in detectResult.Devices)
            {
                if (device.DeviceInfo is not null)
                {
                    // The same capability flags are given to every device; nothing from the
                    // detection result changes them.
                    CodecDeviceCapabilities capabilities = new CodecDeviceCapabilities(true, true, true, true, false);
                    NvidiaDeviceInfo deviceInfo = new NvidiaDeviceInfo(device, capabilities);

                    logger.Info(deviceInfo.ToString());

                    try
                    {
                        if (device.Decoders != null)
                        {
                            NvidiaDecoderCreator decoderCreator = new NvidiaDecoderCreator(logger, deviceInfo, codecList);

                            foreach (Decoder decoder in device.Decoders.ToList())
                            {
                                // Only supported 8-bit entries start a creation, so a codec
                                // without one gets no decoder. Its higher-depth entries then
                                // matter only through the gathered depth list.
                                if (!decoder.IsSupported.HasValue || decoder.IsSupported.Value != 1 || !decoder.BitDepth.HasValue || decoder.BitDepth.Value != 8)
                                {
                                    continue;
                                }

                                List<int> bitDepths = new List<int>();
                                // For example, supported hevc entries at 8, 10 and 12 bits yield
                                // the list [8, 10, 12], which enables the 10- and 12-bit profiles.
                                // An unsupported 12-bit entry would be left out.
                                foreach (Decoder innerDecoder in device.Decoders.ToList())
                                {
                                    if (innerDecoder.CodecName != decoder.CodecName || !innerDecoder.IsSupported.HasValue || innerDecoder.IsSupported.Value != 1 || !innerDecoder.BitDepth.HasValue)
                                    {
                                        continue;
                                    }

                                    bitDepths.Add(innerDecoder.BitDepth.Value);
                                }

                                // The return value is ignored; an unsupported media type simply
                                // adds nothing.
                                decoderCreator.CreateCodec(decoder, bitDepths);

                                // A case-insensitive substring match, so any codec name containing
                                // one of these strings also gets a CUVID decoder.
                                if (decoder.CodecName.ContainsIgnoreCase("hevc") || decoder.CodecName.ContainsIgnoreCase("h264") || decoder.CodecName.ContainsIgnoreCase("av1") || decoder.CodecName.ContainsIgnoreCase("mpeg2video"))
                                {
                                    // add cuvid bindings to those codecs
                                    decoderCreator.CreateCodec(decoder, bitDepths, true);
                                }
                            }
                        }

                        if (device.Encoders != null)
                        {
                            NvidiaEncoderCreator encoderCreator = new NvidiaEncoderCreator(logger, deviceInfo, codecList);

                            foreach (Encoder encoder in device.Encoders)
                            {
                                encoderCreator.CreateCodec(encoder);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception stops the remaining decoders and all encoders of this
                        // device. Codecs already added stay in the list, and the loop moves on to
                        // the next device.
                        logger.ErrorException("Error creating codec - Device #{0}", e, device.DeviceIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Empty; the logger and list belong to the caller.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
