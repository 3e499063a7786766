/*
 * Base for Windows player features: assigning the player through the interface runs OnDisconnect
 * for the old player and then OnConnect for the new one.
 */
using Emby.Client.BasePlayer.Features;
using Emby.Client.Model.Services;
using System.Linq;
using Windows.Media.Playback;

namespace Emby.WinInteropPlayer.Features.Common;

public abstract class WinPlayerFeatureBase : PlayerFeatureBase, IReceiveMediaPlayer
{
    #region Fields

    private volatile MediaPlayer mediaPlayer;
    private IWinPlaybackState playbackState;

    #endregion Fields

    #region Constructors

    protected WinPlayerFeatureBase(IServiceRoot serviceRoot) : base(serviceRoot)
    {
    }

    #endregion Constructors

    #region Properties

    MediaPlayer IReceiveMediaPlayer.MediaPlayer
    {
        get => mediaPlayer;
        set
        {
            // Reassigning the same instance disconnects it and connects it again, while assigning
            // null only disconnects.
            if (mediaPlayer != null)
                OnDisconnect(mediaPlayer);

            mediaPlayer = value;

            if (mediaPlayer != null)
                OnConnect(mediaPlayer);
        }
    }

    /// <summary>
    /// Found among the registered features and cached; a null result is not kept, so the lookup
    /// runs again on the next access.
    /// </summary>
    protected IWinPlaybackState PlaybackState => playbackState ??=
        FeatureProvider.GetAllFeatureOfType<IWinPlaybackState>().FirstOrDefault();

    #endregion Properties

    #region Methods

    protected virtual void OnConnect(MediaPlayer player)
    {
    }

    protected virtual void OnDisconnect(MediaPlayer player)
    {
    }

    protected bool TryGetPlayer(out MediaPlayer player)
    {
        // Reading the volatile field once means the null check and the returned player refer to
        // the same instance.
        player = mediaPlayer;
        return player != null;
    }

    #endregion Methods
}
