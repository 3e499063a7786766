// Stand-in for the server core: an open live stream of a tuner.
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Controller.LiveTv
{
    public interface ILiveStream
    {
        string UniqueId { get; }

        Task Open(CancellationToken openCancellationToken);

        Task Close();
    }
}
