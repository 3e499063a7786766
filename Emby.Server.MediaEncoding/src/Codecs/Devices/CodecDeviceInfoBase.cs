/*
 * Describes one codec device: its identity, driver, API and device-path fields are settable so
 * detection code can fill them in after construction. Its capabilities are fixed by the
 * constructor, and each subclass supplies its hardware context framework.
 */
using System;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Server.MediaEncoding.Codecs.Devices
{
    /// <summary>
    /// Base of the device descriptions that codec providers fill from their detection.
    /// </summary>
    public abstract class CodecDeviceInfoBase : ICodecDeviceInfo
    {
        protected CodecDeviceInfoBase(ICodecDeviceCapabilities capabilities)
        {
            // Capabilities has no setter, so this assignment is the only place it is set, and the
            // argument is stored without a null check.
            Capabilities = capabilities;
        }

        public string Name { get; set; }

        public string Desription { get; set; }

        public string DeviceName { get; set; }

        public Version DriverVersion { get; set; }

        public string Driver { get; set; }

        public string VendorName { get; set; }

        public int Adapter { get; set; }

        public Version ApiVersion { get; set; }

        public string DrmNode { get; set; }

        public string DevPath { get; set; }

        public string DeviceIdentifier { get; set; }

        public int DeviceId { get; set; }

        public int VendorId { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Abstract so each device type fixes its own framework; the software device reports
        /// SecondaryFrameworks.None here.
        /// </summary>
        public abstract SecondaryFrameworks HardwareContextFramework { get; }

        public ICodecDeviceCapabilities Capabilities { get; }
    }
}
