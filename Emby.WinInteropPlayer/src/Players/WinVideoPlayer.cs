/*
 * Plays video through a MediaPlayer that is shared with an adapter element, and plugs its options
 * pages into the host. RegisterFeatures builds the options store along with the volume, transport,
 * stream and playback-rate controllers. InitializeCore then hands that same store to a script host
 * object, so RegisterFeatures has to run first. Embedded page files and a settings route expose
 * the options editor. A codec-required event opens the store page and refreshes the codec checker
 * once the window is active again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS.Attributes;
using FFmpegInteropX;
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Plugins.Info;
using Emby.Client.Model.Players.Player;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Common;
using Emby.WinInteropPlayer.Features.DisplayModeControl;
using Emby.WinInteropPlayer.Features.Common;
using Emby.WinInteropPlayer.Features.StreamControl;
using Emby.WinInteropPlayer.Features.TransportControl;
using Emby.WinInteropPlayer.Features.VolumeControl;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Players.Features.VolumeControl;
using Emby.Client.Model.Players.Features.StreamControl;
using Emby.WinInteropPlayer.Options.Core;
using Emby.WinInteropPlayer.Options.Resources;
using Emby.WinInteropPlayer.Features.PlaybackRateControl;
using Windows.Foundation;
using Windows.Media.Playback;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Emby.Client.Model.Players.Features.PlaybackRateControl;
using SysDebug = System.Diagnostics.Debug;
using Emby.Client.Model.Plugins.Interfaces;
using Emby.WinInteropPlayer.Options;

namespace Emby.WinInteropPlayer.Players;

public class WinVideoPlayer : WinPlayerBase
{
    #region Fields

    /// <summary>
    /// Static and shared by every player instance. It is built once with the logger of the first
    /// instance constructed and reused after that.
    /// </summary>
    private static FFmpegLogProvider fFmpegLogProvider;

    private readonly IWinPlayerAdapter playerElement;

    private readonly IPlaybackDisplayModeControl displayModeController;

    private WmpOptionsStore optionsStore;

    #endregion

    public WinVideoPlayer(IServiceRoot serviceRoot, IWinPlayerAdapter playerElement, IPlaybackDisplayModeControl displayModeController)
        : base(serviceRoot)
    {
        this.playerElement = playerElement;
        this.displayModeController = displayModeController;

        // Each constructed player adds its own handler to the CodecRequired event.
        CodecChecker.CodecRequired += CodecChecker_CodecRequired;

        // Initialize the log provider only once
        if (fFmpegLogProvider == null)
        {
            fFmpegLogProvider = new FFmpegLogProvider(GetLogger());
        }

        // Called on every construction, but always with the same shared provider.
        FFmpegInteropLogging.SetLogProvider(fFmpegLogProvider);

        // Set verbosity - do not use LogLevel.Debug or higher when running thread/UI stress tests
        FFmpegInteropLogging.SetLogLevel(LogLevel.Verbose);
    }

    #region IPlayer Members

    [DataMember(Name = "id")]
    public override string Id
    {
        get
        {
            return "WinVideo";
        }
    }

    [DataMember(Name = "mediaType")]
    public override PlayerMediaTypes MediaType
    {
        get
        {
            return PlayerMediaTypes.Video;
        }
    }

    [DataMember(Name = "name")]
    public override string Name
    {
        get
        {
            return $"Windows Media Video Player";
        }
    }

    #endregion

    /// <summary>
    /// Builds a new list on each read: an html and a js file for the video options page and another
    /// pair for the options tab, each served from embedded resources.
    /// </summary>
    protected override List<PluginFileInfo> PluginFilesInt => new ()
    {
        new PluginFileInfo("wmpvideooptions.html", PluginFileTypes.Html, new StreamProvider(FileResources.wmpvideooptions_html)),
        new PluginFileInfo("wmpvideooptions.js", PluginFileTypes.JavaScript, new StreamProvider(FileResources.wmpvideooptions_js)),
        new PluginFileInfo("wmpoptionstab.html", PluginFileTypes.Html, new StreamProvider(FileResources.wmpoptionstab_html)),
        new PluginFileInfo("wmpoptionstab.js", PluginFileTypes.JavaScript, new StreamProvider(FileResources.wmpoptionstab_js))
    };

    public override string CurrentSrc()
    {
        return string.Empty;
    }

    /// <summary>
    /// Base teardown runs first, then the adapter drops its media player. Display-mode restore is
    /// then started without being awaited, with the logger passed in for its failures.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        playerElement.SetMediaPlayer(null);

        displayModeController.RestoreDisplayModeAfterPlayback().FireAndForget(GetLogger());
    }

    /// <summary>
    /// BuildProfile runs synchronously and its result is wrapped in a completed task. The item
    /// argument does not affect the result.
    /// </summary>
    [JsDefaultAsync]
    public override Task<DeviceProfile> GetDeviceProfile(BaseItemDto item)
    {
        return Task.FromResult(BuildProfile());
    }

    /// <summary>
    /// Keeps the base class and the adapter element on the same MediaPlayer. Destroy later clears
    /// the adapter by passing null.
    /// </summary>
    public override void SetMediaPlayer(MediaPlayer player)
    {
        base.SetMediaPlayer(player);

        playerElement.SetMediaPlayer(player);
    }

    /// <summary>
    /// A single settings route whose path and controller names match the wmpvideooptions files
    /// listed in PluginFilesInt.
    /// </summary>
    public override IList<RouteInfo> GetRoutes()
    {
        var routeInfo = new RouteInfo
        {
            Path = "winplayer/wmpvideooptions.html",
            Transition = "slide",
            Controller = "winplayer/wmpvideooptions.js",
            ControllerType = "module",
            Type = "settings",
            Title = "Video_Player",
            Category = "Playback",
            ThumbImage = "",
            Icon = Web.GenericEdit.Elements.IconNames.tv.ToString(),
            SettingsTheme = true,
            AdjustHeaderForEmbeddedScroll = false,
            Order = 5
        };

        return new List<RouteInfo> { routeInfo };
    }

    internal Microsoft.UI.WindowId GetWindowId()
    {
        return this.playerElement.GetWindowId();
    }

    protected override async Task InitializeCore(List<Client.Model.Interop.JS.JsHostObjectBase> extraHostObjects)
    {
        await base.InitializeCore(extraHostObjects);

        // optionsStore is assigned only in RegisterFeatures. If that method has not run yet, the
        // host object receives null.
        extraHostObjects.Add(new WmpOptionsHostObject(ServiceRoot, optionsStore));
    }

    protected override Task RegisterFeatures(Client.BasePlayer.Features.PlayerFeatureProvider featureProvider)
    {
        // The store is kept in a field as well as registered, so InitializeCore can give the same
        // instance to the options host object.
        optionsStore = new WmpOptionsStore(ServiceRoot);
        featureProvider.RegisterFeatureImplementation<IWmpOptionsStore>(optionsStore);

        var volumeController = new WinVolumeController(ServiceRoot);
        featureProvider.RegisterFeatureImplementation<IVolumeController>(volumeController);

        // The transport controller gets this player and the display-mode controller, which Destroy
        // also uses to restore the display mode.
        var transportController = new WinTransportControllerVideo(ServiceRoot, this, displayModeController);
        featureProvider.RegisterFeatureImplementation<ITransportController>(transportController);

        var streamController = new WinStreamController(ServiceRoot);
        featureProvider.RegisterFeatureImplementation<IStreamController>(streamController);

        var playbackRateControllerc = new WinPlaybackRateController(ServiceRoot);
        featureProvider.RegisterFeatureImplementation<IPlaybackRateController>(playbackRateControllerc);

        return Task.CompletedTask;
    }

    private async Task AskUserInstallCodec(CodecRequiredEventArgs args)
    {
        var success = await args.OpenStorePageAsync();

        // The source is completed by the first activation change whose state is not Deactivated.
        // TrySetResult keeps later events from throwing once the task is done.
        var tcs = new TaskCompletionSource<object>();
        TypedEventHandler<InputActivationListener, InputActivationListenerActivationChangedEventArgs> handler = (s, e) =>
        {
            if (s.State != InputActivationState.Deactivated)
            {
                tcs.TrySetResult(null);
            }
        };
        // The player's window is found by its id, as a desktop app has no current window; the
        // wait has no timeout, so it ends only when the window is activated.
        var activation = InputActivationListener.GetForWindowId(GetWindowId());
        activation.InputActivationChanged += handler;

        await tcs.Task;

        // The handler is removed only after the wait ends, and RefreshAsync then runs with the
        // user back in the window.
        activation.InputActivationChanged -= handler;

        await CodecChecker.RefreshAsync();
    }

    private void CodecChecker_CodecRequired(object sender, CodecRequiredEventArgs args)
    {
        // An event handler returns void, so the async prompt is started without being awaited and
        // is given the logger for its failures.
        AskUserInstallCodec(args).FireAndForget(logger: GetLogger());
    }
}
