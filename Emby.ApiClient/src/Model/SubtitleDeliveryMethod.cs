namespace Emby.ApiClient.Model
{
    /// <summary>
    /// How a subtitle stream reaches the player; sent by name as the SubtitleMethod query value.
    /// </summary>
    public enum SubtitleDeliveryMethod
    {
        Encode,
        Embed,
        External,
        Hls,
        VideoSideData
    }
}
