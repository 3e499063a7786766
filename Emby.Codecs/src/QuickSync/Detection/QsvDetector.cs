/*
 * Walks the devices in a detection result, filters out those QuickSync should not use, and
 * registers decoders and encoders for each remaining device into a shared codec list. Each device
 * is first wrapped with no capabilities only to read its framework, vendor, device id and API
 * version. The filters and capability flags come from that wrapper, and a second wrapper carrying
 * the capabilities is what the creators receive. Devices are deduplicated by identifier across
 * calls on the same instance, and a failure while creating one device's codecs is logged without
 * stopping the loop.
 */
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Mappings;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Devices;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;

namespace Emby.Codecs.QuickSync.Detection
{
    internal sealed class QsvDetector : IDisposable
    {
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly List<CodecBase> codecList;
        private readonly bool requireDx11;
        /// <summary>
        /// Identifiers of devices whose codecs were all created without an exception; an entry is
        /// added only at the end of a device's try block.
        /// </summary>
        private readonly List<string> addedDevices = new();


        public QsvDetector(ILogger logger, IEnvironmentInfo environmentInfo, List<CodecBase> codecList, bool requireDx11)
        {
            this.logger = logger;
            this.environmentInfo = environmentInfo;
            this.codecList = codecList;
            this.requireDx11 = requireDx11;
        }

        public void DoCodecs(DetectResult detectResult)
        {
            if (detectResult.Devices == null)
            {
                return;
            }

            foreach (Device device in detectResult.Devices)
            {
                if (device.DeviceInfo == null)
                {
                    continue;
                }
                QsvDeviceInfo qsvDeviceInfo = new(device, environmentInfo, CodecDeviceCapabilities.None);
                if (requireDx11 && qsvDeviceInfo.HardwareContextFramework != Media.Model.Enums.SecondaryFrameworks.D3d11va)
                {
                    continue; // Skip - D3D9 decode and encode is dying, and could cause issues with certain apps.
                }
                // We blacklist Intel GMA GPU's on Linux - They have issues with VPP for filters etc, and are very, very slow...  Some may work, but __most__ just won't...
                if (qsvDeviceInfo.VendorId == 0x8086 && DeviceIds.UnsupportedDevices.Contains(qsvDeviceInfo.DeviceId) && environmentInfo.OperatingSystem != MediaBrowser.Model.System.OperatingSystem.Windows)
                {
                    continue;
                }

                bool allowHevcEncoding = true;
                if (qsvDeviceInfo.HardwareContextFramework == Media.Model.Enums.SecondaryFrameworks.D3d11va && qsvDeviceInfo.ApiVersion < new Version(1, 25))
                {
                    allowHevcEncoding = false; // Qsv API < 1.25 can have issues with Color Range on HEVC, so disable it if found.
                }

                // This API cutoff applies only to D3D11, so a device on another framework with an
                // older API is kept.
                if (qsvDeviceInfo.HardwareContextFramework == Media.Model.Enums.SecondaryFrameworks.D3d11va && qsvDeviceInfo.ApiVersion < new Version(1, 22))
                {
                    continue; // Skip devices with an API version below 1.22.
                }

                // Unlike the two checks above, this one applies to every framework. Example: a
                // D3D11 device at API 1.23 passes the 1.22 cutoff but has both HEVC encoding and
                // simple overlay off; at 1.25 both are on.
                bool allowSimpleOverlay = qsvDeviceInfo.ApiVersion >= new Version(1, 25);

                // The third and fourth arguments carry the two flags computed above; the other
                // three are fixed.
                CodecDeviceCapabilities deviceInfo = new(true, true, allowHevcEncoding, allowSimpleOverlay, false);
                QsvDeviceInfo newDeviceInfo = new(device, environmentInfo, deviceInfo);

                // Inactive devices are skipped, as are identifiers already added in this or an
                // earlier DoCodecs call.
                if (!newDeviceInfo.IsActive || addedDevices.Contains(newDeviceInfo.DeviceIdentifier))
                {
                    continue;
                }
                logger.Info("{0}", newDeviceInfo);

                // If a creator throws, codecs already appended for this device stay in the list,
                // but the identifier is not recorded, so a later device with the same identifier
                // is tried again.
                try
                {
                    // Add decoders
                    if (device.Decoders != null)
                    {
                        QsvDecoderCreator decAdd = new(logger, newDeviceInfo, environmentInfo, codecList);
                        foreach (Decoder dec in device.Decoders)
                        {
                            decAdd.CreateCodec(dec);
                        }
                    }
                    // Add encoders
                    if (device.Encoders != null)
                    {
                        QsvEncoderCreator encAdd = new(logger, newDeviceInfo, environmentInfo, codecList);
                        foreach (Encoder enc in device.Encoders)
                        {
                            encAdd.CreateCodec(enc);
                        }
                    }

                    addedDevices.Add(newDeviceInfo.DeviceIdentifier);
                }
                catch (Exception ex)
                {
                    logger.ErrorException("Error creating codec - Device #{0}", ex, device.DeviceIndex);
                }
            }
        }

        public void Dispose()
        {

        }
    }
}
