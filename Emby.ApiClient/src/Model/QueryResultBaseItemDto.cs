namespace Emby.ApiClient.Model
{
    /// <summary>
    /// One page of items and the total count of the query (Studios, Shows, Items, LiveTv ...).
    /// </summary>
    public class QueryResultBaseItemDto
    {
        public BaseItemDto[] Items { get; set; }

        public int TotalRecordCount { get; set; }
    }
}
