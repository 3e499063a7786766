// Stand-in for SharpDX.Direct3D9 4.0.1: the presentation flags (D3DPRESENTFLAG).
using System;

namespace SharpDX.Direct3D9
{
    [Flags]
    public enum PresentFlags
    {
        Video = 0x10,
    }
}
