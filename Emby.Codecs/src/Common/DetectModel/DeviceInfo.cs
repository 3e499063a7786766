/*
 * Hardware and driver details for one detected device, as read from the detection JSON: names and
 * descriptions, PCI vendor, device and subsystem IDs and names, platform-specific paths and
 * identifiers, flags kept as nullable integers, and driver, API and compute capability versions
 * split into major and minor parts.
 */
using System;

namespace Emby.Codecs.Common.DetectModel
{
    public class DeviceInfo
    {
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? Driver { get; set; }
        public int? DeviceId { get; set; }
        public int? VendorId { get; set; }
        public int? SubsytemDeviceId { get; set; }
        public int? SubsytemVendorId { get; set; }


        // string not char, assume utf8
        public string? VendorName { get; set; }
        public string? DeviceName { get; set; }
        public string? SubsytemVendorName { get; set; }
        public string? SubsytemDeviceName { get; set; }
        public string? DirectXType { get; set; }
        public string? DevPath { get; set; }
        public string? DrmCard { get; set; }
        public string? DrmRender { get; set; }
        /// <summary>
        /// Flags here and in IsBootVga are nullable integers, not bools.
        /// </summary>
        public int? IsEnabled { get; set; }
        public int? IsBootVga { get; set; }
        public int? DriverVersionMajor { get; set; }
        public int? DriverVersionMinor { get; set; }
        public long? SubSysId { get; set; }
        public Guid? DeviceGuid { get; set; }
        public int? ApiVersionMajor { get; set; }
        public int? ApiVersionMinor { get; set; }
        /// <summary>
        /// NvidiaDeviceInfo builds a Version from this and ComputeCapMinor only when both have
        /// values.
        /// </summary>
        public int? ComputeCapMajor { get; set; }
        public int? ComputeCapMinor { get; set; }
        public long? AdapterLuidHigh { get; set; }
        public long? AdapterLuidLow { get; set; }
    }
}
