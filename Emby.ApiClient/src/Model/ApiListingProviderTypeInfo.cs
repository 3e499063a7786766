namespace Emby.ApiClient.Model
{
    /// <summary>
    /// A kind of guide data (listings) provider that the server can set up: its name and its type id.
    /// </summary>
    public class ApiListingProviderTypeInfo
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
