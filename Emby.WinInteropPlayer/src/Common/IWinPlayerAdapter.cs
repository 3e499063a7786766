/*
 * Lets the host hand over a media player and expose its window id.
 */
using Microsoft.UI;
using Windows.Media.Playback;

namespace Emby.WinInteropPlayer.Common;

public interface IWinPlayerAdapter
{
    void SetMediaPlayer(MediaPlayer mediaPlayer);

    WindowId GetWindowId();
}
