// Stand-in for the client app: a window of a play queue and the queue's full length.
namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public class PlaylistResult
    {
        public PlaylistResult(Playlist items, int totalRecordCount)
        {
            Items = items;
            TotalRecordCount = totalRecordCount;
        }

        public Playlist Items { get; }

        public int TotalRecordCount { get; }
    }
}
