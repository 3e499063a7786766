// Stand-in for SharpDX.MediaFoundation 4.0.1: a DXVA2 video decoder (IDirectXVideoDecoder).
using System;

namespace SharpDX.MediaFoundation.DirectX
{
    public class VideoDecoder : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
