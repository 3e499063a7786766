using System.Threading.Tasks;
using Emby.ApiClient.Model;

namespace Emby.WinInteropPlayer.Features.DisplayModeControl;

/// <summary>
/// Implemented by the app's video view: switches the display mode to suit the media before playback
/// and restores it afterwards.
/// </summary>
public interface IPlaybackDisplayModeControl
{
    Task ApplyDisplayModeForPlayback(MediaSourceInfo mediaSource);

    Task RestoreDisplayModeAfterPlayback();
}
