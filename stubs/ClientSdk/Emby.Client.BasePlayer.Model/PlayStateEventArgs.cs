// Stand-in for the client app: a change of the web player's state.
using System;

namespace Emby.Client.BasePlayer.Model
{
    public class PlayStateEventArgs : EventArgs
    {
        public PlayStateEventArgs(PlayStateInfo playState)
        {
            PlayState = playState;
        }

        public PlayStateInfo PlayState { get; }
    }
}
