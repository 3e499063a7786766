// Stand-in for the server core: the sleep timer mode of a player.
namespace MediaBrowser.Model.Session
{
    public enum SleepTimerMode
    {
        None,
        AfterItem,
        AtTime
    }
}
