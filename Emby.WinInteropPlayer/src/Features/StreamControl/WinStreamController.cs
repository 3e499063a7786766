/*
 * Maps Emby stream indexes onto the audio and timed metadata tracks of the Windows playback item,
 * and reads the current selections from the shared playback state. Setting audio turns the
 * server's stream index into a position among the audio streams only. Setting subtitles enables
 * the track whose label matches the index and disables every other track. Both setters return
 * without change until a media source and a playback item exist.
 */
using Emby.Client.Model.Players.Features.StreamControl;
using Emby.Client.Model.Services;
using System;
using Emby.WinInteropPlayer.Features.Common;
using Emby.ApiClient.Model;
using System.Linq;
using Windows.Media.Playback;
using Emby.Client.BasePlayer;

namespace Emby.WinInteropPlayer.Features.StreamControl
{
    public class WinStreamController : WinPlayerFeatureBase, IStreamController
    {
        public WinStreamController(IServiceRoot serviceRoot) : base(serviceRoot)
        { 
        }

        public bool CanSetAudioStreamIndex()
        {
            return true;
        }

        public int GetAudioStreamIndex()
        {
            return PlaybackState.CurrentAudioStreamIndex;
        }

        public int GetSubtitleStreamIndex()
        {
            return PlaybackState.CurrentSubtitleStreamIndex;
        }

        public void SetAudioStreamIndex(int index)
        {
            if (PlaybackState.PlaybackOptions.MediaSource == null ||
                PlaybackState.PlaybackItem == null)
            {
                return;
            }

            MediaSourceInfo mediaSource = PlaybackState.PlaybackOptions.MediaSource;
            MediaPlaybackItem item = PlaybackState.PlaybackItem;

            DebugLog($"setAudioStreamIndex {index}");
            // A negative index leaves the current audio track unchanged.
            if (index < 0)
                return;

            int streamIndex = 0;

            // Counts the audio streams before the requested one, so streamIndex becomes its
            // position among the audio tracks. For example, with video 0, audio 1 and audio 2,
            // index 2 gives 1. If no audio stream matches, streamIndex ends as the audio-stream
            // count.
            foreach (MediaStream mediaStream in mediaSource.MediaStreams)
            {
                if (mediaStream.Type != MediaStreamType.Audio)
                    continue;

                if (index == mediaStream.Index)
                    break;

                ++streamIndex;
            }

            // Stops when the playback item exposes fewer audio tracks than this position, which
            // also covers the no-match case.
            if (item.AudioTracks.Count <= streamIndex)
            {
                LogError(PlayerResources.Cannot_set_audio_stream_index_because);
                return;
            }

            DebugLog($"Setting selected audio track to {streamIndex}");
            item.AudioTracks.SelectedIndex = streamIndex;
        }

        public void SetSubtitleStreamIndex(int index)
        {
            if (PlaybackState.PlaybackOptions.MediaSource == null ||
                PlaybackState.PlaybackItem == null)
            {
                return;
            }
            MediaSourceInfo mediaSource = PlaybackState.PlaybackOptions.MediaSource;
            MediaPlaybackItem item = PlaybackState.PlaybackItem;

            if (mediaSource == null || item == null)
            {
                return;
            }

            DebugLog($"setSubtitleStreamIndex {index}");

            // Subtitle tracks are matched by their label, compared with the decimal text of the
            // stream index.
            string streamIndex = index.ToString();

            for (uint i = 0; i < item.TimedMetadataTracks.Count; i++)
            {
                var track = item.TimedMetadataTracks[(int)i];

                // A negative or unmatched index disables every track, turning subtitles off.
                if (track.Label == streamIndex)
                {
                    item.TimedMetadataTracks.SetPresentationMode(i, Windows.Media.Playback.TimedMetadataTrackPresentationMode.PlatformPresented);
                }
                else
                {
                    item.TimedMetadataTracks.SetPresentationMode(i, Windows.Media.Playback.TimedMetadataTrackPresentationMode.Disabled);
                }
            }
        }
    }
}
