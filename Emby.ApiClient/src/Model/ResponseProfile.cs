namespace Emby.ApiClient.Model
{
    /// <summary>
    /// A device profile list entry; the players send these lists empty.
    /// </summary>
    public class ResponseProfile
    {
    }
}
