namespace Emby.ApiClient.Model
{
    /// <summary>
    /// JSON body of POST /Items/{Id}/Tags/Delete; the item id travels in the path.
    /// </summary>
    public class UserLibraryRemoveTags
    {
        public NameIdPair[] Tags { get; set; }
    }
}
