/*
 * Mirrors an IMediaSessionSource onto the Windows system media transport controls. The source's
 * StateChanged and TimeUpdate events create the controls lazily through EnsureInit. They then
 * update the enabled buttons, the display metadata and thumbnail, the playback status, the repeat
 * mode and the timeline. Button presses on the controls go back to the source as unpause, pause,
 * stop, next or previous. Items whose media type is switched off by ignoreAudio or ignoreVideo are
 * reported as closed. Dispose detaches from both sides and leaves the controls cleared and
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Emby.Client.BasePlayer.Model;
using Emby.Client.Model.Common;
using Emby.Client.Model.Players.Features;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Services;
using Emby.WinMediaSession.Common;
using Windows.Foundation;
using Windows.Media;
using Windows.Media.Playback;
using Windows.Storage.Streams;
using Emby.ApiClient.Model;

namespace Emby.WinMediaSession
{
    class MediaSessionWin : CommonBase, IDisposable
    {
        /// <summary>
        /// When set, audio items are shown as an empty state instead of their metadata; ignoreVideo
        /// does the same for video.
        /// </summary>
        private readonly bool ignoreAudio;
        private readonly bool ignoreVideo;
        /// <summary>
        /// Null until EnsureInit succeeds; each source event handler calls EnsureInit and returns
        /// if this is still null.
        /// </summary>
        private SystemMediaTransportControls systemMediaControls;

        /// <summary>
        /// Id of the item last written to the display, so metadata and the thumbnail are rewritten
        /// only when the item changes.
        /// </summary>
        private string currentItemId;
        private IMediaSessionSource sessionSource;
        public MediaSessionWin(IServiceRoot serviceRoot, bool ignoreAudio, bool ignoreVideo) : base(serviceRoot)
        {
            this.ignoreAudio = ignoreAudio;
            this.ignoreVideo = ignoreVideo;
        }

        /// <summary>
        /// The setter moves both event subscriptions from the old source to the new one; assigning
        /// null, as Dispose does, only detaches.
        /// </summary>
        public IMediaSessionSource SessionSource
        {
            get => sessionSource;
            set
            {
                if (sessionSource != null)
                {
                    sessionSource.TimeUpdate -= SessionSourceTimeUpdate;
                    sessionSource.StateChanged -= SessionSourceStateChanged;
                }
                sessionSource = value;

                if (sessionSource != null)
                {
                    sessionSource.TimeUpdate += SessionSourceTimeUpdate;
                    sessionSource.StateChanged += SessionSourceStateChanged;
                }
            }
        }

        /// <summary>
        /// Chooses an image tag and the id of the item that owns it. For episodes it tries the
        /// series primary image or the parent thumb first. Next it tries the item's own tag of the
        /// requested type, then the album's primary image. Returns null when no tag is found or no
        /// source is attached.
        /// </summary>
        public async Task<string> ImageUrl(BaseItemDto item, ImageOptions options)
        {
            // A null options becomes a new instance; otherwise the caller's object is changed in
            // place, since Type may be defaulted and Tag is set later.
            options = options ?? new ImageOptions();
            options.Type = options.Type ?? "Primary";

            Tuple<string, string> imageTagAndItemId = null;
            if (item.Type == "Episode")
            {
                if (options.Type == "Primary" && item.SeriesPrimaryImageTag != null)
                {
                    imageTagAndItemId = new Tuple<string, string>(item.SeriesPrimaryImageTag, item.SeriesId);
                }
                else if (options.Type == "Thumb" && item.ParentThumbImageTag != null)
                {
                    imageTagAndItemId =
                        new Tuple<string, string>(item.ParentThumbImageTag, item.ParentThumbItemId);
                }
            }

            // Example: with Type "Primary" and ImageTags["Primary"] set to a tag, the pair is that
            // tag and item.Id.
            if (imageTagAndItemId == null && item.ImageTags != null && item.ImageTags.ContainsKey(options.Type) &&
                item.ImageTags[options.Type] != null)
            {
                imageTagAndItemId = new Tuple<string, string>(item.ImageTags[options.Type], item.Id);
            }
            else if (item.AlbumId != null && item.AlbumPrimaryImageTag != null)
            {
                imageTagAndItemId = new Tuple<string, string>(item.AlbumPrimaryImageTag, item.AlbumId);
            }

            if (imageTagAndItemId != null && sessionSource != null)
            {
                // The chosen tag goes into options, so the source receives it together with the
                // owning item's id.
                options.Tag = imageTagAndItemId.Item1;
                return await sessionSource.GetImageUrl(item.ServerId, imageTagAndItemId.Item2, options).ConfigureAwait(true);
            }
            return null;
        }

        /// <summary>
        /// The source is detached first, so no further events reach the handlers, and then the
        /// control events are unhooked and the display is cleared.
        /// </summary>
        public void Dispose()
        {
            SessionSource = null;
            if (systemMediaControls != null)
            {
                systemMediaControls.ButtonPressed -= SystemMediaControlsButtonPressed;
                systemMediaControls.PropertyChanged -= SystemMediaControlsPropertyChanged;
                systemMediaControls.PlaybackPositionChangeRequested -= SystemMediaControlsPlaybackPositionChangeRequested;
                systemMediaControls.AutoRepeatModeChangeRequested -= SystemMediaControlsAutoRepeatModeChangeRequested;
                systemMediaControls.DisplayUpdater.ClearAll();
                systemMediaControls.PlaybackStatus = MediaPlaybackStatus.Stopped;
            }
        }

        /// <summary>
        /// Returns at once after the first success. The controls are obtained for the process main
        /// window through interop, and failures are logged. If nothing was obtained, the method
        /// returns without subscribing, so the next source event tries again.
        /// </summary>
        private void EnsureInit()
        {
            if (systemMediaControls != null)
            {
                return;
            }

            try
            {
                // don't want to instantiate the WinUI MediaPlayer control, but we seem to need it to then get the SystemMediaControls
                var mpPlayer = new MediaPlayer { CommandManager = { IsEnabled = false } };

                var handle = Process.GetCurrentProcess().MainWindowHandle;
                systemMediaControls = SystemMediaTransportControlsInterop.GetForWindow(handle);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            if (systemMediaControls == null)
            {
                return;
            }

            systemMediaControls.ButtonPressed += SystemMediaControlsButtonPressed;
            systemMediaControls.PropertyChanged += SystemMediaControlsPropertyChanged;
            systemMediaControls.PlaybackPositionChangeRequested += SystemMediaControlsPlaybackPositionChangeRequested;
            systemMediaControls.AutoRepeatModeChangeRequested += SystemMediaControlsAutoRepeatModeChangeRequested;

            systemMediaControls.IsPlayEnabled = true;
            systemMediaControls.IsPauseEnabled = true;
            systemMediaControls.IsStopEnabled = true;
            // The controls stay disabled until EndisableControls receives a non-null state.
            systemMediaControls.IsEnabled = false;
        }

        /// <summary>
        /// An ignored media type is sent on as an empty PlayStateInfo whose PlayState is null, so
        /// UpdatePlaystate sets Closed. Otherwise the buttons are set, the metadata update starts
        /// without being awaited (its errors are logged), and the playback status is set.
        /// </summary>
        private void SessionSourceStateChanged(object sender, PlayStateEventArgs e)
        {
            EnsureInit();
            if (systemMediaControls == null)
            {
                return;
            }
            if (e.PlayState?.NowPlayingItem?.MediaType == "Video" && ignoreVideo)
            {
                UpdatePlaystate(new PlayStateInfo());
                return;
            }
            if (e.PlayState?.NowPlayingItem?.MediaType == "Audio" && ignoreAudio)
            {
                UpdatePlaystate(new PlayStateInfo());
                return;
            }

            EndisableControls(e.PlayState);
            SetCurrentItem(e.PlayState).FireAndForget(GetLogger());
            UpdatePlaystate(e.PlayState);
        }

        /// <summary>
        /// Timeline updates are dropped while the status is Closed, so a stopped or ignored session
        /// shows no moving position.
        /// </summary>
        private Task SessionSourceTimeUpdate(object sender, TimeUpdateEventArgs e)
        {
            EnsureInit();
            if (systemMediaControls == null)
            {
                return Task.CompletedTask;
            }
            if (systemMediaControls.PlaybackStatus == MediaPlaybackStatus.Closed)
            {
                return Task.CompletedTask;
            }

            // Both MaxSeekTime and EndTime take the duration, and ticks convert directly to
            // TimeSpan.
            var timelineProperties = new SystemMediaTransportControlsTimelineProperties
            {
                Position = TimeSpan.FromTicks(e.PositionTicks),
                MaxSeekTime = TimeSpan.FromTicks(e.DurationTicks),
                EndTime = TimeSpan.FromTicks(e.DurationTicks),
            };
            // Rewind and fast forward are enabled only with a known duration; a DurationTicks of 0
            // disables both.
            var haveDuration = e.DurationTicks > 0;
            systemMediaControls.UpdateTimelineProperties(timelineProperties);
            systemMediaControls.IsRewindEnabled = haveDuration;
            systemMediaControls.IsFastForwardEnabled = haveDuration;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Metadata is rewritten only when the item id differs from currentItemId. A null state or
        /// null item resets currentItemId and clears the display. Update is called on every path to
        /// commit the changes.
        /// </summary>
        private async Task SetCurrentItem(PlayStateInfo playStateInfo)
        {
            var updater = systemMediaControls.DisplayUpdater;

            if (playStateInfo?.NowPlayingItem != null)
            {
                var item = playStateInfo.NowPlayingItem;
                if (currentItemId != item.Id)
                {
                    currentItemId = item.Id;
                    updater.AppMediaId = item.Id;

                    var imageOptions = new ImageOptions
                    {
                        Height = 200
                    };
                    // A height of 200 is requested; an empty or null URL leaves Thumbnail as it
                    // was.
                    var imageUrl = await ImageUrl(item, imageOptions);
                    switch (item.MediaType)
                    {
                        case "Video":
                            updater.Type = MediaPlaybackType.Video;
                            updater.VideoProperties.Title = item.Name ?? string.Empty;
                            // The subtitle falls back in order: series name, album, first tagline,
                            // first artist, then empty.
                            updater.VideoProperties.Subtitle = item.SeriesName ?? item.Album ?? item.Taglines?.FirstOrDefault() ?? item.Artists?.FirstOrDefault() ?? string.Empty;
                            // The list is cleared before refilling so genres from the previous
                            // item do not remain.
                            updater.VideoProperties.Genres.Clear();

                            if (item.Genres != null)
                            {
                                item.Genres.ForEach(updater.VideoProperties.Genres.Add);
                            }
                            break;
                        case "Audio":
                            updater.Type = MediaPlaybackType.Music;
                            updater.MusicProperties.Title = item.Name ?? string.Empty;
                            updater.MusicProperties.AlbumTitle = item.Album ?? string.Empty;
                            // Artists are joined with ", ", so ["A","B"] gives "A, B" and null
                            // gives an empty string.
                            updater.MusicProperties.Artist = string.Join(", ", item.Artists ?? new List<string>());
                            updater.MusicProperties.AlbumArtist = item.AlbumArtist ?? string.Empty;
                            // Taken from the playlist: index 2 of a playlist of length 5 writes
                            // TrackNumber 2 and AlbumTrackCount 5.
                            updater.MusicProperties.AlbumTrackCount = (uint)playStateInfo.PlaylistLength;
                            updater.MusicProperties.TrackNumber = (uint)playStateInfo.PlaylistIndex;
                            updater.MusicProperties.Genres.Clear();
                            if (item.Genres != null)
                            {
                                item.Genres.ForEach(updater.MusicProperties.Genres.Add);
                            }
                            break;
                    }
                    if (!string.IsNullOrEmpty(imageUrl))
                    {
                        RandomAccessStreamReference rndStream =
                            RandomAccessStreamReference.CreateFromUri(new Uri(imageUrl));
                        updater.Thumbnail = rndStream;
                    }
                }
            }
            else
            {
                currentItemId = null;
                updater.ClearAll();
            }

            updater.Update();
        }

        private void SystemMediaControlsAutoRepeatModeChangeRequested(SystemMediaTransportControls sender,
            AutoRepeatModeChangeRequestedEventArgs args)
        {
            switch (args.RequestedAutoRepeatMode)
            {
                case MediaPlaybackAutoRepeatMode.None:
                    break;
                case MediaPlaybackAutoRepeatMode.List:
                    break;
            }
        }

        /// <summary>
        /// Presses are ignored when no source is attached; buttons other than the five listed do
        /// nothing, and the Stop task is not awaited.
        /// </summary>
        private void SystemMediaControlsButtonPressed(SystemMediaTransportControls sender,
            SystemMediaTransportControlsButtonPressedEventArgs e)
        {
            if (sessionSource == null)
            {
                return;
            }
            switch (e.Button)
            {
                case SystemMediaTransportControlsButton.Play:
                    sessionSource.unpause();
                    break;
                case SystemMediaTransportControlsButton.Pause:
                    sessionSource.pause();
                    break;
                case SystemMediaTransportControlsButton.Stop:
                    sessionSource.Stop(false);
                    break;
                case SystemMediaTransportControlsButton.Next:
                    sessionSource.NextTrack();
                    break;
                case SystemMediaTransportControlsButton.Previous:
                    sessionSource.PreviousTrack();
                    break;
            }
        }

        private void SystemMediaControlsPlaybackPositionChangeRequested(SystemMediaTransportControls sender,
            PlaybackPositionChangeRequestedEventArgs args)
        {
        }

        private void SystemMediaControlsPropertyChanged(SystemMediaTransportControls sender,
            SystemMediaTransportControlsPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// A null state disables the whole control. Otherwise playStateInfo.PlayState must be
        /// non-null, because CanSeek is read from it. Example with a playlist of length 3: at index
        /// 0, Previous is off and Next is on; at index 2, Previous is on and Next is off. A null
        /// CanSeek disables rewind and fast forward.
        /// </summary>
        private void EndisableControls(PlayStateInfo playStateInfo)
        {
            systemMediaControls.IsEnabled = playStateInfo != null;
            if (playStateInfo != null)
            {
                systemMediaControls.IsPauseEnabled = false;
                systemMediaControls.IsPauseEnabled = true;
                systemMediaControls.IsPlayEnabled = false;
                systemMediaControls.IsPlayEnabled = true;
                systemMediaControls.IsStopEnabled = false;
                systemMediaControls.IsStopEnabled = true;
                systemMediaControls.IsPreviousEnabled = playStateInfo.PlaylistIndex > 0;
                systemMediaControls.IsNextEnabled = playStateInfo.PlaylistIndex < playStateInfo.PlaylistLength - 1;
                systemMediaControls.IsRewindEnabled = false;
                systemMediaControls.IsRewindEnabled = playStateInfo.PlayState.CanSeek ?? false;
                systemMediaControls.IsFastForwardEnabled = false;
                systemMediaControls.IsFastForwardEnabled = playStateInfo.PlayState.CanSeek ?? false;
            }
        }

        /// <summary>
        /// A null state or a null PlayState gives Closed and leaves the repeat mode as it was. A
        /// null IsPaused counts as playing. RepeatAll maps to List, RepeatOne to Track, and any
        /// other value to None.
        /// </summary>
        private void UpdatePlaystate(PlayStateInfo playState)
        {
            if (playState?.PlayState == null)
            {
                systemMediaControls.PlaybackStatus = MediaPlaybackStatus.Closed;
                return;
            }

            if (playState.PlayState.IsPaused ?? false)
            {
                systemMediaControls.PlaybackStatus = MediaPlaybackStatus.Paused;
            }
            else
            {
                systemMediaControls.PlaybackStatus = MediaPlaybackStatus.Playing;
            }

            switch (playState.PlayState.RepeatMode)
            {
                case RepeatMode.RepeatAll:
                    systemMediaControls.AutoRepeatMode = MediaPlaybackAutoRepeatMode.List;
                    break;
                case RepeatMode.RepeatOne:
                    systemMediaControls.AutoRepeatMode = MediaPlaybackAutoRepeatMode.Track;
                    break;
                default:
                    systemMediaControls.AutoRepeatMode = MediaPlaybackAutoRepeatMode.None;
                    break;
            }
        }
    }
}
