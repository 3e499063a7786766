/*
 * Loads and saves the WMP video options and is exposed as a player feature.
 */
using Emby.Client.Model.Players.Features;
using Emby.WinInteropPlayer.Options.UI;

namespace Emby.WinInteropPlayer.Options.Core;

internal interface IWmpOptionsStore : IPlayerFeature
{
    WmpVideoOptions GetVideoOptions();

    void SaveVideoOptions(WmpVideoOptions videoOptions);
}
