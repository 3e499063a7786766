// Stand-in for the server core: an HTTP response that a stream writer writes to.
using System.IO.Pipelines;

namespace MediaBrowser.Model.Services
{
    public interface IResponse
    {
        PipeWriter OutputWriter { get; }
    }
}
