// Stand-in for SharpDX.MediaFoundation 4.0.1: the DXVA2 video decoder service of a Direct3D 9 device (IDirectXVideoDecoderService).
using System;
using SharpDX.Direct3D9;

namespace SharpDX.MediaFoundation.DirectX
{
    public class VideoDecoderService : IDisposable
    {
        public VideoDecoderService(Device device)
        {
            // Unlike SharpDX, which gets the decoder service from DXVA2, this stub always throws,
            // so no instance exists to call the methods below.
            throw new PlatformNotSupportedException("DXVA2 needs Windows (dxva2.dll).");
        }

        public void GetDecoderDeviceGuids(out int count, Guid[] guids) => throw new PlatformNotSupportedException();

        public void GetDecoderRenderTargets(Guid decoderGuid, out int count, Format[] formats) => throw new PlatformNotSupportedException();

        public bool GetDecoderConfigurations(Guid decoderGuid, ref VideoDesc videoDesc, IntPtr reserved, out int count, ConfigPictureDecode[] configs) => throw new PlatformNotSupportedException();

        public bool CreateSurface(int width, int height, int backBuffers, Format format, Pool pool, int usage, int dxvaType, Surface[] surfaces, IntPtr sharedHandle) => throw new PlatformNotSupportedException();

        public bool CreateVideoDecoder(Guid decoderGuid, ref VideoDesc videoDesc, ref ConfigPictureDecode config, Surface[] renderTargets, int renderTargetCount, out VideoDecoder decoder) => throw new PlatformNotSupportedException();

        public void Dispose()
        {
        }
    }
}
