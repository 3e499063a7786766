namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Whether a transcoding profile is for streaming or for a static file.
    /// </summary>
    public enum EncodingContext
    {
        Streaming,
        Static
    }
}
