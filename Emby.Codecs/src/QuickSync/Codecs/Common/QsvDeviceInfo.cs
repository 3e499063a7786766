/*
 * Builds the description of one QuickSync-capable adapter from a detection Device record. The host
 * OS decides how the identifier, display name, active flag and hardware context framework are
 * filled in: Windows uses DirectX adapter data, and Linux uses the device path and vendor and
 * device names. The steps after the OS branch run on every OS. They mark devices with no API
 * version inactive, decorate the name, and format the text that ToString returns. On any other OS
 * only these shared steps run.
 */
using System;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Devices;
using MediaBrowser.Model.System;

namespace Emby.Codecs.QuickSync.Codecs.Common;

/// <summary>
/// Type QsvDeviceInfo.
/// </summary>
public class QsvDeviceInfo : CodecDeviceInfoBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="QsvDeviceInfo" /> class.
    /// </summary>
    /// <param name="device">The device.</param>
    /// <param name="environmentInfo">The environment information.</param>
    /// <param name="capabilities">The capabilities.</param>
    public QsvDeviceInfo(Device device, IEnvironmentInfo environmentInfo, Emby.Server.MediaEncoding.Codecs.Common.Interfaces.ICodecDeviceCapabilities capabilities) : base(capabilities)
    {
        Adapter = device.DeviceIndex;
        // Missing ids become -1, so both fields are always set.
        DeviceId = device.DeviceInfo.DeviceId ?? -1;
        VendorId = device.DeviceInfo.VendorId ?? -1;
        if (environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows)
        {
            // Prefers the adapter GUID. When it is absent, the adapter LUID is used as "low-high",
            // so low 1234 and high 0 give "1234-0".
            DeviceIdentifier = device.DeviceInfo.DeviceGuid?.ToString();
            if (string.IsNullOrEmpty(DeviceIdentifier))
            {
                DeviceIdentifier = string.Format(CultureInfo.InvariantCulture, "{0:D}-{1:D}", device.DeviceInfo.AdapterLuidLow, device.DeviceInfo.AdapterLuidHigh);
            }

            Name = device.DeviceInfo.Description;
            // On Windows an adapter counts as active only if its description is not blank.
            IsActive = !string.IsNullOrWhiteSpace(device.DeviceInfo.Description);
            // Only "DX11_1", in any letter case, selects D3d11va. Every other value, null
            // included, selects DxVa, which later adds " - D3D9" to the name.
            if (string.Equals(device.DeviceInfo.DirectXType, "DX11_1", StringComparison.OrdinalIgnoreCase))
            {
                HardwareContextFramework = SecondaryFrameworks.D3d11va;
            }
            else
            {
                HardwareContextFramework = SecondaryFrameworks.DxVa;
            }
        }
        else if (environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Linux)
        {
            DeviceIdentifier = device.DeviceInfo.DevPath;

            if (!string.IsNullOrWhiteSpace(device.DeviceInfo.DeviceName))
            {
                // Strips square brackets, splits on spaces and keeps at most five words, so "A [B
                // C] D E F G" becomes "A B C D E".
                string[] parts = device.DeviceInfo.DeviceName.Replace("[", string.Empty, StringComparison.OrdinalIgnoreCase).Replace("]", string.Empty, StringComparison.OrdinalIgnoreCase).Trim().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                parts = parts.Take(5).ToArray();
                Name = string.Join(" ", parts);
            }
            else
            {
                // When there is no device name, the fallback is the vendor name with the device
                // id, then vendor and device ids, then a fixed placeholder.
                if (!string.IsNullOrWhiteSpace(device.DeviceInfo.VendorName) && device.DeviceInfo.DeviceId.HasValue)
                {
                    Name = string.Format(CultureInfo.InvariantCulture, "{0} Device {1}", device.DeviceInfo.VendorName, device.DeviceInfo.DeviceId);
                }
                else if (device.DeviceInfo.VendorId.HasValue && device.DeviceInfo.DeviceId.HasValue)
                {
                    Name = string.Format(CultureInfo.InvariantCulture, "Device {0}:{1}", device.DeviceInfo.VendorId, device.DeviceInfo.DeviceId);
                }
                else
                {
                    Name = "Unknwown Device";
                }
            }

            DevPath = device.DeviceInfo.DevPath;
            DrmNode = device.DeviceInfo.DrmRender;
            DevPath = device.DeviceInfo.DevPath;
            DeviceName = device.DeviceInfo.DeviceName;
            VendorName = device.DeviceInfo.VendorName;

            // A missing IsEnabled counts as enabled, and any value other than 1 disables the
            // device.
            if (device.DeviceInfo.IsEnabled is not null && device.DeviceInfo.IsEnabled != 1)
            {
                IsActive = false;
            }
            else
            {
                IsActive = true;
            }

            HardwareContextFramework = SecondaryFrameworks.QuickSync;
        }

        // Applies on every OS and overrides the active flag set above.
        if (!device.DeviceInfo.ApiVersionMajor.HasValue)
        {
            IsActive = false;
        }

        // Only DxVa adapters get this marker, which sets their name apart from entries using other
        // frameworks.
        if (HardwareContextFramework == SecondaryFrameworks.DxVa)
        {
            Name += " - D3D9";
        }

        // Adapter 0 keeps its plain name, while adapter 2 gets " [2]" appended.
        if (Adapter > 0)
        {
            Name += string.Format(CultureInfo.InvariantCulture, " [{0}]", Adapter);
        }

        if (device.DeviceInfo.DriverVersionMajor != null && device.DeviceInfo.DriverVersionMinor != null)
        {
            // Set only when both parts are known. A two-part Version prints as "major.minor", so
            // 27 and 20 appear as 27.20 in the description.
            DriverVersion = new Version((int)device.DeviceInfo.DriverVersionMajor, (int)device.DeviceInfo.DriverVersionMinor);
        }

        if (device.DeviceInfo.ApiVersionMajor != null && device.DeviceInfo.ApiVersionMinor != null)
        {
            // Follows the same rule for the API version. A device lacking the major part was
            // already marked inactive above.
            ApiVersion = new Version((int)device.DeviceInfo.ApiVersionMajor, (int)device.DeviceInfo.ApiVersionMinor);
        }

        // Built last so it includes the D3D9 marker and adapter suffix added to Name. ToString
        // returns this text, and QsvCodecInfo exposes it as Description.
        Desription =
            string.Format(CultureInfo.InvariantCulture, "Adapter #{0}: '{1}' Id:{2} (Driver: {3}, Vendor: {4}, SDK Version: {5})",
                Adapter, Name, DeviceId, DriverVersion, VendorId, ApiVersion);
    }

    /// <summary>
    /// Is Active.
    /// </summary>
    /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
    public bool IsActive { get; }

    /// <inheritdoc />
    public override sealed SecondaryFrameworks HardwareContextFramework { get; }

    /// <summary>
    /// To the string.
    /// </summary>
    /// <returns>A <see cref="string" /> that represents this instance.</returns>
    public override string ToString()
    {
        return Desription;
    }
}
