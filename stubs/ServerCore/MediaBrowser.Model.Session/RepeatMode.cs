// Stand-in for the server core: the repeat mode of a player.
namespace MediaBrowser.Model.Session
{
    public enum RepeatMode
    {
        RepeatNone,
        RepeatAll,
        RepeatOne
    }
}
