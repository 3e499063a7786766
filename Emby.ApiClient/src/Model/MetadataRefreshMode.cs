namespace Emby.ApiClient.Model
{
    /// <summary>
    /// How far an item refresh goes, for metadata and for images.
    /// </summary>
    public enum MetadataRefreshMode
    {
        None,
        ValidationOnly,
        Default,
        FullRefresh
    }
}
