// Stand-in for SharpDX.Direct3D9 4.0.1: a Direct3D 9 device on one adapter.
using System;

namespace SharpDX.Direct3D9
{
    public class Device : IDisposable
    {
        public Device(Direct3D direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle, CreateFlags createFlags, PresentParameters presentParameters)
        {
            // Unlike SharpDX, which creates a real device through d3d9.dll, this stub always
            // throws.
            throw new PlatformNotSupportedException("Direct3D 9 devices need Windows (d3d9.dll).");
        }

        public void Dispose()
        {
        }
    }
}
