/*
 * Holds the media player that a feature should attach to.
 */
using Windows.Media.Playback;

namespace Emby.WinInteropPlayer.Features.Common;

internal interface IReceiveMediaPlayer
{
    MediaPlayer MediaPlayer { get; set; }
}
