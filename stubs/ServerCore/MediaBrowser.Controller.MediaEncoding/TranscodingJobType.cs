// Stand-in for the server core: the kind of a transcoding job.
namespace MediaBrowser.Controller.MediaEncoding
{
    public enum TranscodingJobType
    {
        Progressive,
        Hls,
        Dash
    }
}
