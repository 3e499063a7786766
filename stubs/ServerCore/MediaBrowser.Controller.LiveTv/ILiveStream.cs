// Stand-in for the server core: an open live stream of a tuner.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Controller.LiveTv
{
    public interface ILiveStream
    {
        string UniqueId { get; }

        Task Open(CancellationToken openCancellationToken);

        Task Close();

        /// <summary>Copies the stream to the target as it comes, until it ends or is closed.</summary>
        Task CopyToAsync(Stream target, CancellationToken cancellationToken);

        /// <summary>Deletes the files the stream buffered; called after Close.</summary>
        Task DeleteTempFiles();
    }
}
