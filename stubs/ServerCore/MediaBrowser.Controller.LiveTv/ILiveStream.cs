// Stand-in for the server core: an open live stream of a tuner.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Dto;

namespace MediaBrowser.Controller.LiveTv
{
    public interface ILiveStream
    {
        string UniqueId { get; }

        /// <summary>The stream's local source once it is open.</summary>
        MediaSourceInfo MediaSource { get; }

        Task Open(CancellationToken openCancellationToken);

        Task Close();

        /// <summary>Copies the stream to the target as it comes, until it ends or is closed.</summary>
        Task CopyToAsync(Stream target, CancellationToken cancellationToken);

        /// <summary>Deletes the files the stream buffered; called after Close.</summary>
        Task DeleteTempFiles();
    }
}
