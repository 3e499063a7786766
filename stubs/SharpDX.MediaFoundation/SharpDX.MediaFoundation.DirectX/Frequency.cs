// Stand-in for SharpDX.MediaFoundation 4.0.1: a frame rate as a fraction (DXVA2_Frequency).
namespace SharpDX.MediaFoundation.DirectX
{
    public struct Frequency
    {
        public int Numerator;
        public int Denominator;
    }
}
