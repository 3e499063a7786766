// Stand-in for SharpDX.Direct3D9 4.0.1: the swap effect (D3DSWAPEFFECT).
namespace SharpDX.Direct3D9
{
    public enum SwapEffect
    {
        Discard = 1,
    }
}
