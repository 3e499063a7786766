// Stand-in for SharpDX.MediaFoundation 4.0.1: the description of a video stream to decode (DXVA2_VideoDesc).
using SharpDX.Direct3D9;

namespace SharpDX.MediaFoundation.DirectX
{
    public struct VideoDesc
    {
        public int SampleWidth;
        public int SampleHeight;
        public Format Format;
        public Frequency InputSampleFreq;
        public Frequency OutputFrameFreq;
    }
}
