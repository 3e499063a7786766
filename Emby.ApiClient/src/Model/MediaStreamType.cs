namespace Emby.ApiClient.Model
{
    /// <summary>
    /// The kind of a media stream, as the server names it.
    /// </summary>
    public enum MediaStreamType
    {
        Unknown,
        Audio,
        Video,
        Subtitle,
        EmbeddedImage,
        Attachment
    }
}
