namespace Emby.ApiClient.Model
{
    /// <summary>
    /// The media kind a device profile entry applies to.
    /// </summary>
    public enum DlnaProfileType
    {
        Audio,
        Video
    }
}
