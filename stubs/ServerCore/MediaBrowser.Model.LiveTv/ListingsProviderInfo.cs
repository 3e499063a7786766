// Stand-in for the server core: a configured guide data (listings) provider.
namespace MediaBrowser.Model.LiveTv
{
    public class ListingsProviderInfo
    {
        public string Id { get; set; }

        public string Type { get; set; }

        /// <summary>The provider's lineup id.</summary>
        public string ListingsId { get; set; }

        public string Country { get; set; }
    }
}
