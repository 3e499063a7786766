/*
 * Holds the identity of one graphics adapter used for hardware decoding, and builds its display
 * name and long description once, in the constructor. Two factory methods fill it. One reads a
 * Direct3D 9 adapter record, keeping the reported driver version and marking the framework as
 * DXVA. The other reads a DXGI Adapter1 with an index the caller passes in, has no driver version
 * and marks the framework as D3D11VA. Both factories start the device with no capabilities.
 */
using System;
using System.Globalization;
using Emby.Codecs.Dxva.Interfaces;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Devices;
using SharpDX.Direct3D9;
using SharpDX.DXGI;

namespace Emby.Codecs.Dxva.Info;
/// <summary>
/// Collects and holds the DXGI Device Information.
/// </summary>
public class DxvaDeviceInfo : CodecDeviceInfoBase, IDxvaDeviceInfo
{
    public DxvaDeviceInfo(
        int adapter,
        int deviceId,
        string deviceIdentifier,
        string desription,
        Version? driverVersion,
        int vendorId,
        string deviceName,
        ICodecDeviceCapabilities capabilities,
        bool isDx11) : base(capabilities)
    {
        Adapter = adapter;
        DeviceId = deviceId;
        DeviceIdentifier = deviceIdentifier;
        DeviceName = deviceName;
        Name = desription;

        // Adapter 0 keeps the plain description, and any other adapter gets its index appended:
        // adapter 2 gives "Name [2]", so the names of identical cards differ.
        if (adapter > 0)
        {
            Name = string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", Name, adapter);
        }

        // A null driver version, which the DXGI factory always passes, formats as empty text after
        // "Driver: ".
        Desription = string.Format(CultureInfo.InvariantCulture, "Adapter #{0}: '{1}' Id:{2} (Driver: {3}, Vendor: {4})", adapter, desription, deviceId, driverVersion, vendorId);
        DriverVersion = driverVersion;
        VendorId = vendorId;
        HardwareContextFramework = isDx11 ? SecondaryFrameworks.D3d11va : SecondaryFrameworks.DxVa;
    }

    public override SecondaryFrameworks HardwareContextFramework { get; }

    public override string ToString()
    {
        return Desription!;
    }

    internal static DxvaDeviceInfo FromAdapterInfo(AdapterInformation adapterInfo)
    {
        return new DxvaDeviceInfo(adapterInfo.Adapter, adapterInfo.Details.DeviceId, adapterInfo.Details.DeviceIdentifier.ToString(), adapterInfo.Details.Description, adapterInfo.Details.DriverVersion, adapterInfo.Details.VendorId, adapterInfo.Details.DeviceName, CodecDeviceCapabilities.None, false);
    }

    internal static DxvaDeviceInfo FromAdapterInfo(Adapter1 adapterInfo, int adapter)
    {
        // The DXGI LUID, formatted with the "D" specifier, serves as the device identifier, and
        // the index comes from the caller rather than from the adapter.
        return new DxvaDeviceInfo(adapter, adapterInfo.Description.DeviceId, adapterInfo.Description.Luid.ToString("D"), adapterInfo.Description.Description, null, adapterInfo.Description.VendorId, adapterInfo.Description1.Description, CodecDeviceCapabilities.None, true);
    }
}
