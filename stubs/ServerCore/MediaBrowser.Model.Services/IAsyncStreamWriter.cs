// Stand-in for the server core: a result that writes its own response body.
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Model.Services
{
    public interface IAsyncStreamWriter
    {
        Task WriteToAsync(IResponse response, CancellationToken cancellationToken);
    }
}
