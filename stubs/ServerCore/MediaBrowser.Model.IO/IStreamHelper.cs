// Stand-in for the server core: stream copy helpers.
using System.IO;
using System.IO.Pipelines;
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Model.IO
{
    public interface IStreamHelper
    {
        /// <summary>Copies what the source holds now to the writer.</summary>
        Task CopyToAsync(Stream source, PipeWriter destination, int bufferSize, int emptyReadLimit, CancellationToken cancellationToken);
    }
}
