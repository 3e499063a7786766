// Stand-in for SharpDX.Direct3D9 4.0.1: the device creation flags (D3DCREATE_*).
using System;

namespace SharpDX.Direct3D9
{
    [Flags]
    public enum CreateFlags
    {
        FpuPreserve = 0x2,
        Multithreaded = 0x4,
        SoftwareVertexProcessing = 0x20,
    }
}
