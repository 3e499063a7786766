// Stand-in for the server core: how a transcode is slowed down once it runs ahead of playback.
namespace MediaBrowser.Model.Configuration
{
    public enum ThrottlingMethod
    {
        BySegmentRequest,
        ByStreamBufferSize
    }
}
