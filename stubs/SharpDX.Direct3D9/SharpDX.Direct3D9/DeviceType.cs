// Stand-in for SharpDX.Direct3D9 4.0.1: the device type (D3DDEVTYPE).
namespace SharpDX.Direct3D9
{
    public enum DeviceType
    {
        Hardware = 1,
    }
}
