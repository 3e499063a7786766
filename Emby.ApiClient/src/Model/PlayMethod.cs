namespace Emby.ApiClient.Model
{
    /// <summary>
    /// How the player plays an item.
    /// </summary>
    public enum PlayMethod
    {
        Transcode,
        DirectStream,
        DirectPlay
    }
}
