namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Sort direction.
    /// </summary>
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
