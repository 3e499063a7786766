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

        /// <summary>Copies the source to the writer until the source ends; onBytesRead gets each read's count.</summary>
        Task CopyToAsync(Stream source, PipeWriter destination, int bufferSize, global::System.Action<long> onBytesRead = null, CancellationToken cancellationToken = default);
    }
}
