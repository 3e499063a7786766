// Stand-in for the server core: the HDR kind of a video stream.
namespace MediaBrowser.Model.MediaInfo
{
    public enum ExtendedVideoTypes
    {
        None = 0,
        Hdr10 = 100,
        Hdr10Plus = 110,
        HyperLogGamma = 120,
        DolbyVision = 130
    }
}
