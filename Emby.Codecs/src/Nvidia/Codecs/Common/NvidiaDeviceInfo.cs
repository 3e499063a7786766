/*
 * Describes one Nvidia adapter from a detected device. It takes the adapter index from the device,
 * names the adapter, builds a nvidia_ identifier and a compute capability version, and composes
 * the description text that ToString returns and that NvidiaCodecInfo uses for codec descriptions.
 */
using System;
using System.Globalization;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Media.Model.Enums;

namespace Emby.Codecs.Nvidia.Codecs.Common
{
    public class NvidiaDeviceInfo : CodecDeviceInfoBase, INvidiaDeviceInfo
    {
        public NvidiaDeviceInfo(Device device, ICodecDeviceCapabilities capabilities)
        :base(capabilities)
        {
            Adapter = device.DeviceIndex;
            // Expects device.DeviceInfo to be set; it is read without a null check.
            Name = device.DeviceInfo.Name;
            // Adapter 0 keeps the plain name; adapter 2 named X becomes "X [2]".
            if (Adapter > 0)
            {
                Name = string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", device.DeviceInfo.Name, Adapter);
            }

            DeviceIdentifier = string.Format(CultureInfo.InvariantCulture, "nvidia_{0}", Adapter);
            // ComputeCapability stays null unless both major and minor are present; the
            // description then shows nothing after the label.
            if (device.DeviceInfo.ComputeCapMajor.HasValue)
            {
                if (device.DeviceInfo.ComputeCapMinor.HasValue)
                {
                    ComputeCapability = new Version(device.DeviceInfo.ComputeCapMajor.Value, device.DeviceInfo.ComputeCapMinor.Value);
                }
            }

            Desription = string.Format(CultureInfo.InvariantCulture, "Adapter #{0}: '{1}' ComputeCapability: {2}", Adapter, Name, ComputeCapability);
            HardwareContextFramework = SecondaryFrameworks.NvEncDec;
        }

        public Version ComputeCapability { get; }
        public override SecondaryFrameworks HardwareContextFramework { get; }

        public override string ToString()
        {
            return Desription;
        }
    }
}
