// Stand-in for the server core: a playback request with the default encoding options.
using MediaBrowser.Controller.MediaEncoding;

namespace MediaBrowser.Model.Querying
{
    public class SimpleRequest : BaseEncodingJobOptions
    {
    }
}
