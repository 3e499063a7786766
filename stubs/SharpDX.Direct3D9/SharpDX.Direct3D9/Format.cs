// Stand-in for SharpDX.Direct3D9 4.0.1: the surface format (D3DFORMAT; video formats are FOURCC values).
namespace SharpDX.Direct3D9
{
    public enum Format
    {
        Unknown = 0,
    }
}
