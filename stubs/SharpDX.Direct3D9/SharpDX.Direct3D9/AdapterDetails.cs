// Stand-in for SharpDX.Direct3D9 4.0.1: the identity of a display adapter and its driver.
using System;

namespace SharpDX.Direct3D9
{
    public class AdapterDetails
    {
        public int VendorId { get; set; }

        public int DeviceId { get; set; }

        public string Description { get; set; }

        public string DeviceName { get; set; }

        public Guid DeviceIdentifier { get; set; }

        public Version DriverVersion { get; set; }
    }
}
