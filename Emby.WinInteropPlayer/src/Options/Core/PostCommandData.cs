/*
 * Carries a posted editor command: its id, JSON payload, item id and client locale.
 */
using Emby.Client.Model.Services.Serialization;

namespace Emby.WinInteropPlayer.Options.Core;

public sealed class PostCommandData
{
    public string CommandId { get; set; }

    public JsonString Data { get; set; }

    public string ItemId { get; set; }

    public string ClientLocale { get; set; }
}
