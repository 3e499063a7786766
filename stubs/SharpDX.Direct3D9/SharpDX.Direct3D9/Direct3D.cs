// Stand-in for SharpDX.Direct3D9 4.0.1: the Direct3D 9 object that lists the display adapters.
using System;
using System.Collections.Generic;

namespace SharpDX.Direct3D9
{
    public class Direct3D : IDisposable
    {
        /// <summary>
        /// No Direct3D 9 runtime (d3d9.dll) is present off Windows, so the list is empty.
        /// </summary>
        public IReadOnlyList<AdapterInformation> Adapters { get; } = Array.Empty<AdapterInformation>();

        public void Dispose()
        {
        }
    }
}
