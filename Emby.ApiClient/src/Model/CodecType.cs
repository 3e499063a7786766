namespace Emby.ApiClient.Model
{
    /// <summary>
    /// The kind of stream a codec profile applies to.
    /// </summary>
    public enum CodecType
    {
        Video,
        VideoAudio,
        Audio
    }
}
