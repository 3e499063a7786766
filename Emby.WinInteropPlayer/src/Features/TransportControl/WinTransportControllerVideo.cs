/*
 * Drives video playback for the Windows player. Play loads JavaScript-backed modules, works out
 * the default audio and subtitle indices and external subtitle URLs, then builds a media source.
 * For most streams that is an FFmpegInteropX source. For HLS streams with no known runtime,
 * PlayWithWinMedia builds a native adaptive source instead. Both paths style subtitles from user
 * settings, add external subtitle files labelled by server stream index, hand the item to the
 * shared MediaPlayer and seek to the start position. The chosen indices are kept in base-class
 * properties and applied later by OnMediaOpened, which also opens the video OSD.
 */
using Windows.Media.Core;
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer;
using Emby.Client.BasePlayer.Model;
using Emby.Client.BasePlayer.Players;
using Emby.Client.JsModules.Modules;
using Emby.Client.JsModules.Modules.Common.Playback;
using Emby.Client.JsModules.Modules.Common.UserSettings;
using Emby.Client.JsModules.Modules.EmbyApiclient;
using Emby.Client.Model;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS.JsModules;
using Emby.Client.Model.Players;
using Emby.Client.Model.Players.Features.StreamControl;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Players.Features.VolumeControl;
using Emby.Client.Model.Players.Player;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Common;
using Emby.WinInteropPlayer.Features.DisplayModeControl;
using Emby.WinInteropPlayer.Options.Core;
using Emby.WinInteropPlayer.Options.UI;
using Emby.WinInteropPlayer.Players;
using FFmpegInteropX;
using Microsoft.UI;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Foundation.Metadata;
using Windows.Media;
using Windows.Media.Devices;
using Windows.Media.Playback;
using Windows.Media.Streaming.Adaptive;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Core;

namespace Emby.WinInteropPlayer.Features.TransportControl;

/// <summary>
/// Holds the playback state shared by Play, OnMediaOpened and the subtitle helpers. The JS module
/// fields below start null and are filled lazily by EnsureModules.
/// </summary>
public class WinTransportControllerVideo : WinTransportControllerBase
{
    /// <summary>
    /// Typed view of the player. It supplies the window id, owns the MediaPlayer instance and
    /// receives error reports.
    /// </summary>
    private readonly WinVideoPlayer playerBase;
    private readonly IPlaybackDisplayModeControl displayModeController;

    private IAppRouter appRouter;
    private IPlaybackManager playbackManager;
    private IUserSettings userSettings;
    /// <summary>
    /// Set while Play runs, so a second overlapping call throws instead of building two sources at
    /// once. Every exit path of Play clears it again.
    /// </summary>
    private bool isPlayMethodActive;
    private IUrlProvider urlProvider;

    public WinTransportControllerVideo(
        IServiceRoot serviceRoot,
        AudioVideoPlayerBase playerBase,
        IPlaybackDisplayModeControl displayModeController
        )
        : base(serviceRoot, playerBase, true)
    {
        // The cast means that passing any AudioVideoPlayerBase other than a WinVideoPlayer fails
        // with InvalidCastException at construction.
        this.playerBase = (WinVideoPlayer)playerBase;
        this.displayModeController = displayModeController;
    }

    public override async Task Play(StartPlaybackOptions options)
    {
        // The guard is a plain bool with no lock, so it only blocks re-entry through the awaits of
        // an earlier call, not calls from other threads.
        if (isPlayMethodActive)
        {
            throw new InvalidOperationException("Another invocation of 'Play()' is active");
        }

        isPlayMethodActive = true;
        var info = options.MediaSource;

        try
        {
            // First phase: setup failures are reported to the player, the flag is reset by the
            // outer catch, and the exception is rethrown to the caller.
            try
            {
                // Forces an asynchronous yield before any player setup. ConfigureAwait(true)
                // resumes on the captured context, so the work that follows stays on it.
                await Task.Delay(1).ConfigureAwait(true);

                InitializePlayer();

                // EnsureModules swallows its own errors, so playback continues even if a module
                // failed to load.
                await EnsureModules().ConfigureAwait(true);

                PlaybackOptions = options;

                // HLS streams whose runtime is null or not positive leave the FFmpeg path here.
                // The flag is cleared by hand because this return skips the finally block further
                // down.
                if (options.IsHlsStream() && options.MediaSource.RunTimeTicks is null or <= 0)
                {
                    await PlayWithWinMedia(options);
                    this.isPlayMethodActive = false;
                    return;
                }

                // Stays -1 unless the media source's default subtitle index points to a subtitle
                // stream delivered as Embed or External. Other delivery methods never become the
                // starting selection.
                var subtitleStreamIndex = -1;
                foreach (var stream in info.MediaStreams)
                {
                    if (stream.Type == MediaStreamType.Subtitle)
                    {
                        if (stream.DeliveryMethod == SubtitleDeliveryMethod.External)
                        {
                            // External subtitles get their URL resolved now, so
                            // AddExternalSubtitles later only adds streams whose DeliveryUrl is
                            // non-empty.
                            stream.DeliveryUrl = await GetTextTrackUrl(
                                stream,
                                options.Item,
                                info
                            );
                        }

                        if (stream.Index == info.DefaultSubtitleStreamIndex)
                        {
                            if (stream.DeliveryMethod == SubtitleDeliveryMethod.Embed || stream.DeliveryMethod == SubtitleDeliveryMethod.External)
                            {
                                subtitleStreamIndex = stream.Index ?? -1;
                            }
                        }
                    }
                }

                // A missing default audio index becomes -1. These values are only pushed to the
                // stream controller once the media opens.
                CurrentAudioStreamIndex = options.MediaSource.DefaultAudioStreamIndex ?? -1;
                CurrentSubtitleStreamIndex = subtitleStreamIndex;
            }
            catch (Exception ex)
            {
                playerBase.ReportError(PlaybackErrorTypes.MediaOtherError, ex.Message, ex.ToString());
                throw;
            }
        }
        catch
        {
            this.isPlayMethodActive = false;
            throw;
        }

        // Second phase: failures while building the source are logged and reported but not
        // rethrown, so the caller's await completes normally.
        try
        {
            try
            {
                if (TryGetPlayer(out MediaPlayer player))
                {
                    // Detaches any previous item before the new source is built.
                    player.Source = null;

                    var config = new MediaSourceConfig();
                    config.General.ReadAheadBufferEnabled = true;
                    // Decoder and output-format choices come from the stored player options, see
                    // ApplyOptions.
                    ApplyOptions(config);
                    config.FFmpegOptions.Add("loglevel", "verbose");
                    // The display mode is applied before the FFmpeg source is created from the
                    // window id.
                    await displayModeController.ApplyDisplayModeForPlayback(info);

                    var windoId = playerBase.GetWindowId();

                    // GetWindowId must yield a value here; a null makes .Value throw, and the
                    // catch below reports it.
                    FfmpegMss = await FFmpegMediaSource.CreateFromUriAsync(
                        options.Url,
                        config,
                        windoId!.Value
                    );
                    // Subtitle styling is applied to the source's own configuration before the
                    // playback item is created from it.
                    var subtitleConfig = FfmpegMss.Configuration.Subtitles;
                    await ApplySubtitleAppearance(subtitleConfig);

                    PlaybackItem = FfmpegMss.CreateMediaPlaybackItem();

                    await ApplyDisplayProperties(options);

                    // Built-in FFmpeg subtitle tracks are labelled with their stream index as
                    // text. The external tracks added next use the same scheme, so every track can
                    // be found by index.
                    foreach (var item in FfmpegMss.SubtitleStreams)
                    {
                        if (item.SubtitleTrack != null)
                        {
                            item.SubtitleTrack.Label = item.StreamIndex.ToString();
                        }
                    }

                    // Runs after the built-in tracks are labelled. Streams whose index FFmpeg
                    // already exposes are skipped inside.
                    await AddExternalSubtitles(FfmpegMss, options.MediaSource);

                    // With the command manager off, the MediaPlayer does not respond to system
                    // media commands by itself.
                    player.CommandManager.IsEnabled = false;
                    player.AutoPlay = true;

                    player.Source = (IMediaPlaybackSource)PlaybackItem;

                    // Seek takes milliseconds. For example, 600,000,000 start ticks is 60 seconds,
                    // which is 60000 ms; a start of 0 ticks seeks to the beginning.
                    Seek((long)TimeSpan.FromTicks(options.PlayerStartPositionTicks).TotalMilliseconds);
                }
            }
            catch (Exception ex)
            {
                LogException(ex, string.Format(PlayerResources.Failed_to_play_item___0_, options.Url));
                playerBase.ReportError(PlaybackErrorTypes.MediaOtherError, ex.Message, ex.ToString());
            }
        }
        finally
        {
            // Runs on success and on the swallowed second-phase errors, so the guard never stays
            // set.
            this.isPlayMethodActive = false;
        }
    }

    /// <summary>
    /// Copies the user's video options from the options store into the FFmpeg configuration,
    /// mapping the decoder mode and HDR setting to their native enum values.
    /// </summary>
    private void ApplyOptions(MediaSourceConfig config)
    {
        WmpVideoOptions videoOptions = FeatureProvider.GetFeatureImplementation<IWmpOptionsStore>().GetVideoOptions();
        config.Video.VideoDecoderMode = videoOptions.VideoDecoderMode.ToNative();
        config.Video.HdrSupport = videoOptions.HdrSupport.ToNative();
        config.Video.VideoOutputAllow10bit = videoOptions.VideoOutputAllow10bit;
        config.Video.VideoOutputAllowBgra8 = videoOptions.VideoOutputAllowBgra8;
        config.Video.VideoOutputAllowIyuv = videoOptions.VideoOutputAllowIyuv;
        config.Video.VideoOutputAllowNv12 = videoOptions.VideoOutputAllowNv12;
    }

    /// <summary>
    /// Native Windows media path. The stream-index setup mirrors Play, because this method can run
    /// on its own. Any failure stops playback, reports the error in the background and rethrows.
    /// </summary>
    protected async Task PlayWithWinMedia(StartPlaybackOptions options)
    {
        var info = options.MediaSource;

        var subtitleStreamIndex = -1;
        foreach (var stream in info.MediaStreams)
        {
            if (stream.Type == MediaStreamType.Subtitle)
            {
                if (stream.DeliveryMethod == SubtitleDeliveryMethod.External)
                {
                    stream.DeliveryUrl = await GetTextTrackUrl(
                        stream,
                        options.Item,
                        info
                    );
                }

                if (stream.Index == info.DefaultSubtitleStreamIndex)
                {
                    if (stream.DeliveryMethod == SubtitleDeliveryMethod.Embed || stream.DeliveryMethod == SubtitleDeliveryMethod.External)
                    {
                        subtitleStreamIndex = stream.Index ?? -1;
                    }
                }
            }
        }

        CurrentAudioStreamIndex = options.MediaSource.DefaultAudioStreamIndex ?? -1;
        CurrentSubtitleStreamIndex = subtitleStreamIndex;

        try
        {
            if (TryGetPlayer(out MediaPlayer player))
            {
                player.Source = null;

                var url = options.Url;
                var uri = new Uri(url);

                await displayModeController.ApplyDisplayModeForPlayback(info);

                // HLS URLs go through AdaptiveMediaSource. Any other URL is opened directly with
                // MediaSource.CreateFromUri and awaited until open.
                if (options.IsHlsStream())
                {
                    var mediaSourceCreateResult = await AdaptiveMediaSource
                        .CreateFromUriAsync(uri);

                    // A non-success status is logged and reported with an error type mapped from
                    // that status. The method returns without touching the player source, which
                    // was already cleared above.
                    if (mediaSourceCreateResult.Status != AdaptiveMediaSourceCreationStatus.Success)
                    {
                        var ex = mediaSourceCreateResult.ExtendedError;
                        LogException(ex, string.Format(PlayerResources.Failed_to_create_playback_item_for__0_, options.Url));
                        playerBase.ReportError(
                            mediaSourceCreateResult.Status.ToPlaybackErrorType(),
                            ex.Message,
                            ex.ToString()
                        );
                        return; // must break out
                    }

                    var amss = mediaSourceCreateResult.MediaSource;
                    var mediasrc = Windows.Media.Core
                        .MediaSource
                        .CreateFromAdaptiveMediaSource(amss);
                    PlaybackItem = new MediaPlaybackItem(mediasrc);
                }
                else
                {
                    var mediaSource = Windows.Media.Core.MediaSource.CreateFromUri(uri);
                    await mediaSource.OpenAsync();
                    PlaybackItem = new MediaPlaybackItem(mediaSource);
                }

                // Stop WindowsMediaExtensions from adding external subtitles which
                // it detects by the file name pattern ${VideoFileName}.${TwoLetterLanguageName}.{srt,vtt,sub}
                // the label must be unique because it is being used in identifying the subtitle's idx
                foreach (var track in PlaybackItem.TimedMetadataTracks)
                {
                    track.Label = track.Id;
                }

                // The window id is needed below by SubtitleParser to render external subtitles. A
                // null id throws and goes to the catch.
                ulong windoIdValue = 0;

                var windoId = playerBase.GetWindowId();
                windoIdValue = windoId!.Value;

                var config = new MediaSourceConfig();

                // configure the ffmpeg media source only for the subtitle interop
                // the media source and playback item created above are the ones being used to play
                var subtitleConfig = config.Subtitles;
                await ApplySubtitleAppearance(subtitleConfig);

                // External subtitles are parsed by FFmpegInteropX and attached to the native item
                // as external timed metadata tracks.
                await AddExternalSubtitles(info, config, windoIdValue);

                player.AutoPlay = true;

                // The source is assigned only after the external tracks are attached, so they are
                // present when the media opens.
                player.Source = (IMediaPlaybackSource)PlaybackItem;

                var startPositionTimeSpan = TimeSpan.FromTicks(options.PlayerStartPositionTicks);
                Seek((long)startPositionTimeSpan.TotalMilliseconds);
            }
        }
        catch (Exception ex)
        {
            LogException(ex, string.Format(PlayerResources.Failed_to_create_playback_item_for__0_, options.Url));
            // Stop and the error report run on a background task and are fire-and-forget, so the
            // rethrow below is not delayed by them.
            Task.Run(() =>
            {
                Stop(false).FireAndForget(GetLogger());
                playerBase.ReportError(PlaybackErrorTypes.MediaOtherError, ex.Message, ex.ToString());
            }).FireAndForget(GetLogger());

            throw;
        }
    }

    /// <summary>
    /// Applies the audio and subtitle indices chosen during Play once the media has opened. Theme
    /// videos stop here without showing the OSD.
    /// </summary>
    protected override void OnMediaOpened(MediaPlayer player)
    {
        IStreamController streamController = FeatureProvider.GetFeatureImplementation<IStreamController>();

        streamController.SetAudioStreamIndex(CurrentAudioStreamIndex);
        streamController.SetSubtitleStreamIndex(CurrentSubtitleStreamIndex);

        if (PlaybackOptions.Item?.ExtraType == "ThemeVideo")
        {
            return;
        }

        try
        {
            // Only a synchronous throw from starting ShowVideoOsd reaches this catch. Later
            // failures of the fire-and-forget task go to the logger instead.
            appRouter.ShowVideoOsd<string>(null).FireAndForget(GetLogger());
        }
        catch (Exception ex)
        {
            LogException(ex, "Failed to invoke appRouter.ShowVideoOsd");
            playerBase.ReportError(PlaybackErrorTypes.MediaOtherError, ex.Message, ex.ToString());
        }
    }

    /// <summary>
    /// Parses "#RRGGBB" or the short form "#RGB" into an opaque colour. Null and any other length
    /// give null, and invalid hex digits make byte.Parse throw. The first character is skipped
    /// without being checked.
    /// </summary>
    private static Windows.UI.Color? ParseColor(string colorString)
    {
        if (colorString is null)
        {
            return null;
        }

        if (colorString.Length == 7)
        {
            // For example, "#1A2B3C" gives R=0x1A, G=0x2B, B=0x3C with alpha 0xFF.
            return ColorHelper.FromArgb(
                0xFF,
                byte.Parse(colorString[1..3], NumberStyles.HexNumber),
                byte.Parse(colorString[3..5], NumberStyles.HexNumber),
                byte.Parse(colorString[5..7], NumberStyles.HexNumber)
            );
        }

        if (colorString.Length == 4)
        {
            // Each short-form digit is doubled, so "#abc" is read as "aa", "bb", "cc".
            return ColorHelper.FromArgb(
                0xFF,
                byte.Parse(new string(colorString[1], 2), NumberStyles.HexNumber),
                byte.Parse(new string(colorString[2], 2), NumberStyles.HexNumber),
                byte.Parse(new string(colorString[3], 2), NumberStyles.HexNumber)
            );
        }

        return null;
    }

    /// <summary>
    /// Sets the subtitle font, size, colour and background from the user's stored subtitle
    /// appearance. Unknown size values keep 100 percent, and a missing or unparsable background
    /// colour becomes transparent.
    /// </summary>
    private async Task ApplySubtitleAppearance(SubtitlesConfig subtitleConfig)
    {
        subtitleConfig.SubtitleStyle.FontFamily =
            "Assets/Fonts/GoNotoEmby.ttc#Go Noto Emby,GoNotoEmby.ttc#Go Noto Emby";

        subtitleConfig.UseEmbeddedSubtitleFonts = true;

        // Relies on EnsureModules having set userSettings; a null field here throws.
        SubtitleStyles appStoreSettings =
            await this.userSettings.GetSubtitleAppearanceSettings<SubtitleStyles>("localplayersubtitleappearance3");

        // Font size
        double percentual = 100;
        switch (appStoreSettings.textSize)
        {
            case SubtitleTextSize.verySmall:
                percentual = 50;
                break;
            case SubtitleTextSize.small:
                percentual = 70;
                break;
            case SubtitleTextSize.medium:
                percentual = 100;
                break;
            case SubtitleTextSize.large:
                percentual = 130;
                break;
            case SubtitleTextSize.verylarge:
                percentual = 172;
                break;
            case SubtitleTextSize.surdimensionado:
                percentual = 200;
                break;
        }
        // The size is relative: "large" gives 130 percent of the base subtitle size.
        subtitleConfig.SubtitleStyle.FontSize = new(){Value = percentual, Unit = TimedTextUnit.Percentage};

        // Text color
        var textColor = ParseColor(appStoreSettings.textColor);
        if (textColor is not null)
        {
            subtitleConfig.SubtitleStyle.Foreground = textColor.Value;
        }

        // Text background color
        var textBackground = ParseColor(appStoreSettings.textBackground);
        if (textBackground is not null)
        {
            var textBackgroundOpacity = appStoreSettings.textBackgroundOpacity;
            // Opacity in the range 0 to 1 is scaled to an alpha byte and rounded up. For example,
            // 0.5 gives Ceiling(127.5) = 128. Values outside the range keep the opaque alpha from
            // ParseColor.
            if (textBackgroundOpacity is >= 0 and <= 1)
            {
                textBackgroundOpacity = (float)Math.Ceiling(textBackgroundOpacity * 0xFF);
                textBackground = textBackground.Value with { A = (byte)textBackgroundOpacity };
            }
            subtitleConfig.SubtitleStyle.Background = textBackground.Value;
        }
        else
        {
            subtitleConfig.SubtitleStyle.Background = Colors.Transparent;
        }
    }

    /// <summary>
    /// Local items, or local media sources, use the stream's own file path when it has one.
    /// Everything else asks the JS playback manager for a URL, and a failure there is reported and
    /// rethrown, which aborts Play's first phase.
    /// </summary>
    private async Task<string> GetTextTrackUrl(MediaStream subtitleStream, BaseItemDto item, MediaSourceInfo mediaSource)
    {
        if (item.Id.StartsWith("local", StringComparison.OrdinalIgnoreCase)
            || mediaSource.Id.StartsWith("local", StringComparison.OrdinalIgnoreCase))
        {
            if (!String.IsNullOrEmpty(subtitleStream.Path))
            {
                return subtitleStream.Path;
            }
        }

        try
        {
            var subUrl = await playbackManager.GetSubtitleUrl<string>(subtitleStream, item.ServerId);
            return subUrl;
        }
        catch (Exception ex)
        {
            LogException(ex);
            playerBase.ReportError(PlaybackErrorTypes.MediaOtherError, ex.Message, ex.ToString());
            throw;
        }
    }


    /// <summary>
    /// Loads the JS modules once. The appRouter null check gates all three of the first modules
    /// together, and urlProvider is checked on its own. Errors are logged and reported but the
    /// method still returns normally, so callers may find fields still null.
    /// </summary>
    private async Task EnsureModules()
    {
        //Note: this will block the current execution until the modules can be
        // loaded
        try
        {
            if (appRouter is null)
            {
                IJsInteropProvider jsModuleProvider = GetService<IJsInteropProvider>();
                // ConfigureAwait(false) lets the continuations run off the calling context. The
                // short delays space out the successive module loads.
                appRouter = await jsModuleProvider.Require<IAppRouter>().ConfigureAwait(false);
                await Task.Delay(10).ConfigureAwait(false);

                playbackManager = await jsModuleProvider.Require<IPlaybackManager>().ConfigureAwait(false);
                await Task.Delay(10).ConfigureAwait(false);

                userSettings = await jsModuleProvider.Require<IUserSettings>().ConfigureAwait(false);
                await Task.Delay(10).ConfigureAwait(false);
            }

            if (urlProvider is null)
            {
                var urlProviderTmp = await GetService<IJsInteropProvider>()
                    .Require<IUrlProvider>().ConfigureAwait(false);
                urlProvider = urlProviderTmp;
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
            playerBase.ReportError(PlaybackErrorTypes.MediaOtherError, ex.Message, ex.ToString());
            return;
        }
    }

    /// <summary>
    /// Creates and registers a MediaPlayer only when none exists. A reused player keeps its current
    /// settings, including its volume.
    /// </summary>
    private void InitializePlayer()
    {
        if (!TryGetPlayer(out MediaPlayer player))
        {
            // let's create a new player
            player = new MediaPlayer();
            player.AudioCategory = MediaPlayerAudioCategory.Movie;
            IVolumeController volumeController = FeatureProvider.GetFeatureImplementation<IVolumeController>();
            // The new player starts at the volume controller's current level, converted to a
            // fraction.
            player.Volume = volumeController.GetVolume().ToDoubleFraction();

            playerBase.SetMediaPlayer(player);
        }
    }

    /// <summary>
    /// FFmpeg path. External subtitle streams that have a URL and whose index FFmpeg does not
    /// already expose are opened and added to the FFmpeg source. A failing stream is logged and
    /// skipped, so the remaining streams are still tried.
    /// </summary>
    private async Task AddExternalSubtitles(FFmpegMediaSource ffmpegMss, MediaSourceInfo mediaSourceInfo)
    {
        //Subtitle
        foreach (MediaStream stream in mediaSourceInfo.MediaStreams)
        {
            if (stream.Type == MediaStreamType.Subtitle
                && stream.DeliveryMethod == SubtitleDeliveryMethod.External
                && !String.IsNullOrEmpty(stream.DeliveryUrl)
                && !ffmpegMss.SubtitleStreams.Any(e => e.StreamIndex == stream.Index))
            {
                try
                {
                    var url = stream.DeliveryUrl;
                    // Paths inside the app's local folder have that prefix replaced so the stream
                    // is opened through an ms-appdata URI instead of a file path.
                    if (url.StartsWith(ApplicationData.Current.LocalFolder.Path, StringComparison.InvariantCultureIgnoreCase))
                    {
                        url = "ms-appdata:///local/" + url.Replace(ApplicationData.Current.LocalFolder.Path, String.Empty);
                    }

                    IRandomAccessStreamWithContentType uriStream = await RandomAccessStreamReference.CreateFromUri(new(url)).OpenReadAsync();

                    var subtitleTracks = await ffmpegMss.AddExternalSubtitleAsync(uriStream, stream.DeliveryUrl);
                    if (subtitleTracks is not null && subtitleTracks.Count > 0)
                    {
                        var subtitleTrack = subtitleTracks[0];
                        if (subtitleTrack.SubtitleTrack is not null)
                        {
                            // The label is the server stream index when present, otherwise
                            // FFmpeg's own index, keeping the labelling used for built-in tracks.
                            subtitleTrack.SubtitleTrack.Label = stream.Index?.ToString() ?? subtitleTracks[0].StreamIndex.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex, string.Format(PlayerResources.Failed_to_add_external_subtitle_stream__0_, stream.DeliveryUrl));
                }
            }
        }
    }

    /// <summary>
    /// Native path. Each external subtitle is parsed with FFmpegInteropX's SubtitleParser using the
    /// subtitle-only configuration, then attached as an external timed metadata track. A stream is
    /// skipped when a track labelled with its index already exists.
    /// </summary>
    private async Task AddExternalSubtitles(
        MediaSourceInfo mediaSourceInfo,
        MediaSourceConfig mediaSourceConfig,
        ulong windoIdValue
    )
    {
        //Subtitle
        foreach (MediaStream stream in mediaSourceInfo.MediaStreams)
        {
            if (stream.Type == MediaStreamType.Subtitle
                && stream.DeliveryMethod == SubtitleDeliveryMethod.External
                && !String.IsNullOrEmpty(stream.DeliveryUrl)
                && !PlaybackItem.Source.ExternalTimedMetadataTracks.Any(e => stream.Index.HasValue && e.Label == stream.Index.Value.AsString()))
            {
                try
                {
                    var url = stream.DeliveryUrl;
                    if (url.StartsWith(ApplicationData.Current.LocalFolder.Path, StringComparison.InvariantCultureIgnoreCase))
                    {
                        url = "ms-appdata:///local/" + url.Replace(ApplicationData.Current.LocalFolder.Path, String.Empty);
                    }

                    IRandomAccessStreamWithContentType uriStream = await RandomAccessStreamReference.CreateFromUri(new(url)).OpenReadAsync();

                    // The parser needs the first video track's encoding properties. Without a
                    // video track the stream is skipped, although its file has already been
                    // opened.
                    var videoTrack = PlaybackItem.VideoTracks.FirstOrDefault();
                    if (videoTrack is null)
                    {
                        continue;
                    }

                    var videoStreamDescriptor = new VideoStreamDescriptor(videoTrack.GetEncodingProperties());

                    var subtitleParser = await SubtitleParser.ReadSubtitleAsync(
                        uriStream,
                        stream.DisplayTitle,
                        mediaSourceConfig,
                        videoStreamDescriptor,
                        windoIdValue,
                        false
                    );
                    var timedMetadataTrack = subtitleParser.SubtitleTrack.SubtitleTrack;

                    timedMetadataTrack.Label = stream.Index?.ToString() ?? subtitleParser.SubtitleTrack.StreamIndex.ToString();

                    // Attached to the playback item's source, so the track shows up alongside the
                    // item's own timed metadata tracks.
                    PlaybackItem.Source.ExternalTimedMetadataTracks.Add(timedMetadataTrack);
                }
                catch (Exception ex)
                {
                    LogException(ex, string.Format(PlayerResources.Failed_to_add_external_subtitle_stream__0_, stream.DeliveryUrl));
                }
            }
        }
    }


    /// <summary>
    /// Writes each audio render device found by the system to the debug log, followed by a blank
    /// line. Enumeration errors are only logged.
    /// </summary>
    private async Task LogAudioDevices()
    {
        try
        {
            DeviceInformationCollection deviceInfoCollection = await DeviceInformation.FindAllAsync(MediaDevice.GetAudioRenderSelector());
            DebugLog("Available Audio Devices (Count: {0})", deviceInfoCollection.Count);
            foreach (var deviceInfo in deviceInfoCollection)
            {
                LogAudioDeviceInformation(deviceInfo);
            }
            DebugLog(string.Empty);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void LogAudioDeviceInformation(DeviceInformation deviceInfo)
    {
        DebugLog(string.Empty);
        DebugLog("    Audio Device:  {0} (Enabled: {1}, Default: {2})", deviceInfo.Name, deviceInfo.IsEnabled, deviceInfo.IsDefault);
        DebugLog("        Id:        {0}", deviceInfo.Id);
        DebugLog("        Kind:      {0}", deviceInfo.Kind.ToString());
        DebugLog("        Enclosure: {0}", deviceInfo.EnclosureLocation.ToString());
        DebugLog("        Pairing:   {0}", deviceInfo.Pairing.ToString());
        // Dumps every raw device property as a padded key and value line, indented under its
        // device.
        foreach (var (key, value) in deviceInfo.Properties)
        {
            DebugLog("            {0,-30}:   {1}", key, value);
        }
    }

    /// <summary>
    /// Fills the system media display info for the current item: title, a subtitle line, genres and
    /// a thumbnail. It does nothing when either the item or PlaybackItem is null.
    /// </summary>
    private async Task ApplyDisplayProperties(StartPlaybackOptions options)
    {
        var item = options.Item;
        var playbackItem = PlaybackItem;

        if (item is null)
        {
            return;
        }

        if (playbackItem is null)
        {
            return;
        }

        var displayProps = playbackItem.GetDisplayProperties();

        displayProps.Type = MediaPlaybackType.Video;
        displayProps.VideoProperties.Title = item.Name ?? String.Empty;
        // The subtitle line takes the first available of series name, album, first tagline and
        // first artist, otherwise an empty string.
        displayProps.VideoProperties.Subtitle = item.SeriesName ?? item.Album ?? item.Taglines?.FirstOrDefault() ?? item.Artists?.FirstOrDefault() ?? string.Empty;
        // Genres are cleared first, so reapplying the properties does not duplicate entries.
        displayProps.VideoProperties.Genres.Clear();
        if (item.Genres != null)
        {
            item.Genres.ForEach(displayProps.VideoProperties.Genres.Add);
        }

        var itemImageUrl = await GetItemImageUrl(item);
        // An empty or null URL leaves the thumbnail unchanged. GetItemImageUrl turns "undefined"
        // into null, so that case is skipped as well.
        if (!string.IsNullOrEmpty(itemImageUrl))
        {
            var imageStreamRef = RandomAccessStreamReference.CreateFromUri(new Uri(itemImageUrl));
            displayProps.Thumbnail = imageStreamRef;
        }
        playbackItem.ApplyDisplayProperties(displayProps);
    }

    private async Task<string> GetItemImageUrl(BaseItemDto item)
    {
        // Makes sure urlProvider is loaded; if loading failed the field stays null and the calls
        // below throw.
        await EnsureModules().ConfigureAwait(false);

        // try series primary image first
        ImageOptions imgOptions = new ImageOptions()
        {
            Height = 200
        };

        // Episodes prefer the series image at height 200. An empty, null or "undefined" result
        // falls back to the item's own image.
        if (item.Type == "Episode")
        {
            string url = await urlProvider.GetSeriesImageUrl<string>(item, imgOptions).ConfigureAwait(false);
            if (url?.Length > 0 && url != "undefined")
            {
                return url;
            }
        }

        // fall back to item image property
        string itemUrl = await urlProvider.GetImageUrl<string>(item, imgOptions).ConfigureAwait(false);
        // The string "undefined" is treated as no URL, so ApplyDisplayProperties does not try to
        // build a thumbnail from it.
        if (itemUrl == "undefined")
        {
            itemUrl = null;
        }
        return itemUrl;
    }
}
