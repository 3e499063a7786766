// Stand-in for the server core: one playback of a session.
using MediaBrowser.Model.Session;

namespace MediaBrowser.Controller.Session
{
    public class PlaySessionInfo
    {
        public PlayerStateInfo PlayState { get; set; } = new PlayerStateInfo();
    }
}
