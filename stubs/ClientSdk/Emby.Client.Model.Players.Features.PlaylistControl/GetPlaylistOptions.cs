// Stand-in for the client app: which window of a play queue is asked for.
namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public class GetPlaylistOptions
    {
        public int? StartIndex { get; set; }

        public int? Limit { get; set; }
    }
}
