/*
 * Walks the devices in a detection result and, for each usable device, adds that device's AMF
 * encoders to a list shared with the caller. A device is used only if it has device info, a
 * non-blank name and identifier, and an identifier not seen before by this instance. Its encoders
 * are then built by AmfEncoderCreator. An error while building one device's encoders is logged,
 * and the loop moves on to the next device.
 */
using System;
using System.Collections.Generic;
using Emby.Codecs.Amf.Codecs.Common;
using Emby.Codecs.Common.DetectModel;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Devices;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Amf.Detection
{
    internal sealed class AmfDetector : IDisposable
    {
        private readonly ILogger logger;
        private readonly List<CodecBase> codecList;
        /// <summary>
        /// Holds the identifiers already handled; it lives as long as the detector, so a repeat
        /// DoCodecs call on the same instance skips devices seen before.
        /// </summary>
        private readonly List<string> deviceIdList = new();

        public AmfDetector(ILogger logger, List<CodecBase> codecList)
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

            foreach (Device deviceInfo in detectResult.Devices)
            {
                if (deviceInfo.DeviceInfo != null)
                {
                    var device = new AmfDeviceInfo(deviceInfo, CodecDeviceCapabilities.None);
                    if (!string.IsNullOrWhiteSpace(device.Name) && !string.IsNullOrWhiteSpace(device.DeviceIdentifier)
                        && !deviceIdList.Contains(device.DeviceIdentifier))
                    {
                        // The identifier is recorded before encoder creation, so a device whose
                        // encoders fail is still not retried.
                        deviceIdList.Add(device.DeviceIdentifier);
                            logger.Info(device.ToString());

                            try
                            {
                                if (deviceInfo.Encoders != null)
                                {
                                    var factory = new AmfEncoderCreator(logger, device, codecList);
                                    foreach (Encoder encoderInfo in deviceInfo.Encoders)
                                    {
                                        factory.CreateCodec(encoderInfo);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.ErrorException("Error creating codec - Device #{0}", ex, deviceInfo.DeviceIndex);
                            }
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
