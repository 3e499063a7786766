/*
 * Loads and saves WmpVideoOptions as one JSON string under the "WmpVideoOptions" key in
 * application settings. Reading always returns an object and falls back to defaults when nothing
 * usable is stored. Writing reports failures to the caller.
 */
using System;
using Emby.Client.BasePlayer.Features;
using Emby.WinInteropPlayer.Options.UI;
using Emby.Client.Model.Common;
using Emby.Client.Model.Players.Features;
using Emby.Client.Model.Services;
using Emby.Client.Model.Services.Configuration;
using Emby.Client.Model.Services.Serialization;

namespace Emby.WinInteropPlayer.Options.Core;

internal class WmpOptionsStore : PlayerFeatureBase, IWmpOptionsStore, IPlayerFeature
{
    private readonly IApplicationSettings appSettings;

    private readonly IJsonSerializer jsonSerializer;

    public WmpOptionsStore(IServiceRoot serviceRoot)
        : base(serviceRoot)
    {
        appSettings = GetService<IApplicationSettings>();

        jsonSerializer = GetService<IJsonSerializer>();
    }

    public WmpVideoOptions GetVideoOptions()
    {
        WmpVideoOptions options = null;

        // A missing key gives null. Empty data, a failed parse (which is logged) or a null result
        // all fall through to a fresh default object.
        var data = appSettings.Get("WmpVideoOptions", null);
        if (data.IsNotEmpty())
        {
            try
            {
                options = jsonSerializer.DeserializeFromString<WmpVideoOptions>(data);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        options = options ?? new WmpVideoOptions();

        return options;
    }

    public void SaveVideoOptions(WmpVideoOptions videoOptions)
    {
        try
        {
            var values = jsonSerializer.SerializeToString(videoOptions);
            appSettings.Set("WmpVideoOptions", values);
        }
        catch (Exception ex)
        {
            // The exception is logged and then rethrown, so a failed save reaches the caller
            // instead of passing silently.
            LogException(ex);
            throw;
        }
    }
}
