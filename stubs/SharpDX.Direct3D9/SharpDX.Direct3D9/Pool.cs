// Stand-in for SharpDX.Direct3D9 4.0.1: the memory pool of a resource (D3DPOOL).
namespace SharpDX.Direct3D9
{
    public enum Pool
    {
        Default = 0,
    }
}
