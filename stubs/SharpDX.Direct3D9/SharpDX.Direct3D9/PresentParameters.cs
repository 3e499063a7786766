// Stand-in for SharpDX.Direct3D9 4.0.1: the presentation parameters of a device.
namespace SharpDX.Direct3D9
{
    public struct PresentParameters
    {
        public bool Windowed { get; set; }

        public int BackBufferWidth { get; set; }

        public int BackBufferHeight { get; set; }

        public Format BackBufferFormat { get; set; }

        public SwapEffect SwapEffect { get; set; }

        public PresentFlags PresentFlags { get; set; }
    }
}
