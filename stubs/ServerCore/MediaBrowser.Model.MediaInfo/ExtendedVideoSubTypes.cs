// Stand-in for the server core: the HDR variant of a video stream (e.g. Dolby Vision with an HDR10+ layer).
namespace MediaBrowser.Model.MediaInfo
{
    public enum ExtendedVideoSubTypes
    {
        None = 0,
        Hdr10 = 100,
        Hdr10Plus0 = 11000,
        HyperLogGamma = 120,
        DoviProfile0 = 13000,
        DoviProfile5 = 13050,
        DoviProfile7 = 13070,
        DoviProfile81 = 13081,
        DoviProfile84 = 13084,
        DolbyVisionWithHdr10Plus = 13200
    }
}
