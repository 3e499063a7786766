// Stand-in for SharpDX.Direct3D9 4.0.1: a surface (here: a decoder render target).
using System;

namespace SharpDX.Direct3D9
{
    public class Surface : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
