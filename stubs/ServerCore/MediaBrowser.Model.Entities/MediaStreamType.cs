// Stand-in for the server core: the kind of a media stream.
namespace MediaBrowser.Model.Entities
{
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
