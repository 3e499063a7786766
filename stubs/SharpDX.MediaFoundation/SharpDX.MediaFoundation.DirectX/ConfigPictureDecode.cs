// Stand-in for SharpDX.MediaFoundation 4.0.1: a decoder configuration (DXVA2_ConfigPictureDecode), passed back unread.
namespace SharpDX.MediaFoundation.DirectX
{
    public struct ConfigPictureDecode
    {
    }
}
