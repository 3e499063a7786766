namespace Emby.ApiClient.Model
{
    /// <summary>
    /// One page of the values of a list route (/Tags, /Years, /Containers, /AudioCodecs ...).
    /// </summary>
    public class QueryResultUserLibraryTagItem
    {
        public ApiTagItem[] Items { get; set; }

        public int TotalRecordCount { get; set; }
    }
}
