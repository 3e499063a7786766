namespace Emby.ApiClient.Model
{
    /// <summary>
    /// JSON body of POST /Items/{Id}/Tags/Add; the item id travels in the path.
    /// </summary>
    public class UserLibraryAddTags
    {
        public NameIdPair[] Tags { get; set; }
    }
}
