/*
 * Turns a detected VAAPI device into a codec device description. The constructor copies ids,
 * paths, driver and vendor into base properties, then builds a display name, an active flag, an
 * optional API version and a description string, in that order. ToString returns that description,
 * which VaapiCodecInfo.Description reads through DeviceInfo.ToString().
 */
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Devices;
using System;
using System.Globalization;
using System.Linq;

namespace Emby.Codecs.Vaapi.Codecs.Common
{
    /// <summary>
    /// Class VaapiDeviceInfo.
    /// Implements the <see cref="CodecDeviceInfoBase" />
    /// </summary>
    /// <seealso cref="CodecDeviceInfoBase" />
    public class VaapiDeviceInfo : CodecDeviceInfoBase
    {
        public VaapiDeviceInfo(Device device, ICodecDeviceCapabilities capabilities) : base(capabilities)
        {
            Adapter = device.DeviceIndex;
            
            // Missing ids become 0, so DeviceId and VendorId always hold a number.
            DeviceId = device.DeviceInfo.DeviceId ?? 0;
            VendorId = device.DeviceInfo.VendorId ?? 0;
            DeviceIdentifier = device.DeviceInfo.DevPath;
            if (!string.IsNullOrWhiteSpace(device.DeviceInfo.DeviceName))
            {
                // Brackets are stripped, the name is split on spaces with empty entries dropped,
                // and at most five words are kept; "Vendor [GPU Model X] rev 04" becomes "Vendor
                // GPU Model X rev".
                string[] parts = device.DeviceInfo.DeviceName.Replace("[", string.Empty, StringComparison.OrdinalIgnoreCase).Replace("]", string.Empty, StringComparison.OrdinalIgnoreCase).Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                parts = parts.Take(5).ToArray();
                Name = string.Join(" ", parts);
            }
            else if (!string.IsNullOrWhiteSpace(device.DeviceInfo.VendorName) && device.DeviceInfo.DeviceId != null)
            {
                // Used only when the device name is blank, giving "<vendor name> Device <device
                // id>".
                Name = string.Format(CultureInfo.InvariantCulture, "{0} Device {1}", device.DeviceInfo.VendorName, device.DeviceInfo.DeviceId);
            }
            else if (device.DeviceInfo.VendorId != null && device.DeviceInfo.DeviceId != null)
            {
                // The last fallback before the fixed name needs both numeric ids, giving "Device
                // <vendor id>:<device id>".
                Name = string.Format(CultureInfo.InvariantCulture, "Device {0}:{1}", device.DeviceInfo.VendorId, device.DeviceInfo.DeviceId);
            }
            else
            {
                Name = "Unknwown Device";
            }

            DevPath = device.DeviceInfo.DevPath;
            DrmNode = device.DeviceInfo.DrmRender;
            DevPath = device.DeviceInfo.DevPath;
            DeviceName = device.DeviceInfo.DeviceName;
            VendorName = device.DeviceInfo.VendorName;
            Driver = device.DeviceInfo.Driver;
            // Only an explicit IsEnabled value other than 1 makes the device inactive; a null
            // value counts as active.
            if (device.DeviceInfo.IsEnabled != null && device.DeviceInfo.IsEnabled.Value != 1)
            {
                IsActive = false;
            }
            else
            {
                IsActive = true;
            }

            // Adapter 0 keeps the plain name, while adapter 2 gives "Name [2]", so identical cards
            // get different names.
            if (Adapter > 0)
            {
                Name = string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", Name, Adapter);
            }
            // ApiVersion is set only when both major and minor are known.
            if (device.DeviceInfo.ApiVersionMajor != null && device.DeviceInfo.ApiVersionMinor != null)
            {
                ApiVersion = new Version(device.DeviceInfo.ApiVersionMajor.Value, device.DeviceInfo.ApiVersionMinor.Value);
            }

            // Runs after the adapter suffix is added, so the text carries the final Name; a null
            // vendor name falls back to the numeric vendor id.
            Desription = string.Format(CultureInfo.InvariantCulture, "Adapter #{0}: '{1}' Id:{2} (Driver: {3}, Vendor: {4})",
                Adapter,Name,DeviceId,Driver,VendorName ?? VendorId.ToString(CultureInfo.InvariantCulture) );
            HardwareContextFramework = SecondaryFrameworks.VaApi;
        }

        /// <summary>
        /// Gets the hardware context framework.
        /// </summary>
        /// <value>The hardware context framework.</value>
        public override SecondaryFrameworks HardwareContextFramework { get; }

        public bool IsActive { get; }


        public override string ToString()
        {
            return Desription;
        }
    }
}
