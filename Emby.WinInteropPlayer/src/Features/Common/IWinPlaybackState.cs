/*
 * Exposes the current playback item, its FFmpeg source, the start options, the playlist and the
 * selected audio and subtitle stream indexes.
 */
using Emby.Client.Model.Players.Features.TransportControl;
using FFmpegInteropX;
using Windows.Media.Playback;

namespace Emby.WinInteropPlayer.Features.Common;

public interface IWinPlaybackState
{
    MediaPlaybackItem PlaybackItem { get; }

    FFmpegMediaSource FfmpegMss { get; }

    StartPlaybackOptions PlaybackOptions { get; }

    MediaPlaybackList MediaPlaybackList { get; }

    int CurrentAudioStreamIndex { get; }

    int CurrentSubtitleStreamIndex { get; }
}
