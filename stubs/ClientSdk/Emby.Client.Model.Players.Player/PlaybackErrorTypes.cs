// Stand-in for the client app: the kinds of playback error a player reports.
namespace Emby.Client.Model.Players.Player
{
    public enum PlaybackErrorTypes
    {
        Unknown,
        Network,
        Decoding,
        SourceNotSupported,
        StoppedByUser,
        MediaOtherError
    }
}
