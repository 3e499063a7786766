// Stand-in for SharpDX.Direct3D9 4.0.1: a display mode.
namespace SharpDX.Direct3D9
{
    public struct DisplayMode
    {
        public Format Format { get; set; }

        public override string ToString() => Format.ToString();
    }
}
