/*
 * Turns one detected device record into AMF device information: ids, a display name, driver and
 * API versions, a formatted description and a key that tells devices apart. Missing device or
 * vendor ids become 0.
 */
using System;
using System.Globalization;
using Emby.Codecs.Amf.Interfaces;
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Devices;

namespace Emby.Codecs.Amf.Codecs.Common
{
    public class AmfDeviceInfo : CodecDeviceInfoBase, IAmfDeviceInfo
    {
        public AmfDeviceInfo(Device device, ICodecDeviceCapabilities capabilities) : base(capabilities)
        {
            Adapter = device.DeviceIndex;
            DeviceId = device.DeviceInfo.DeviceId.GetValueOrDefault();
            VendorId = device.DeviceInfo.VendorId.GetValueOrDefault();
            IsD3D11Device = string.Equals(device.DeviceInfo.DirectXType, "DX11_1", StringComparison.OrdinalIgnoreCase);
            // DX11_1 devices are keyed by adapter, device id and vendor id joined with no
            // separator, e.g. adapter 1, id 23 and vendor 45 give "12345"; other devices use the
            // GUID text, which is null without a GUID, and AmfDetector then skips the device.
            DeviceIdentifier = IsD3D11Device
                ? string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", Adapter, DeviceId, VendorId)
                : device.DeviceInfo.DeviceGuid?.ToString();
            Name = device.DeviceInfo.Description;
            // Only non-zero adapters get an index suffix, so a second card shows as e.g. "Name
            // [1]" while adapter 0 keeps the plain name.
            if (Adapter > 0)
            {
                Name = string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", Name, Adapter);
            }

            Driver = device.DeviceInfo.Driver;
            // A version is built only when both major and minor parts are present; with either
            // part missing, DriverVersion is not assigned here, and the same rule holds for
            // ApiVersion below.
            if (device.DeviceInfo.DriverVersionMajor != null)
            {
                if (device.DeviceInfo.DriverVersionMinor != null)
                {
                    DriverVersion = new Version(
                        device.DeviceInfo.DriverVersionMajor.Value,
                        device.DeviceInfo.DriverVersionMinor.Value);
                }
            }

            if (device.DeviceInfo.ApiVersionMajor != null)
            {
                if (device.DeviceInfo.ApiVersionMinor != null)
                {
                    ApiVersion = new Version(
                        device.DeviceInfo.ApiVersionMajor.Value,
                        device.DeviceInfo.ApiVersionMinor.Value);
                }
            }

            string secondaryFrameworkTag = IsD3D11Device ? "D3D11" : String.Empty;

            Desription = string.Format(
                CultureInfo.InvariantCulture,
                "Adapter #{0}: '{1}' Id:{2} (Driver: {3}, Vendor: {4}) {5}",
                Adapter,
                Name,
                DeviceId,
                DriverVersion,
                VendorId,
                secondaryFrameworkTag);
            HardwareContextFramework = SecondaryFrameworks.AmdAmf;
        }

        public bool IsD3D11Device { get; }

        public override SecondaryFrameworks HardwareContextFramework { get; }
    }
}
