// Stand-in for the server core: the episode order chosen for a series: the provider that offers it and the order's id.
namespace MediaBrowser.Model.Entities
{
    public class SeriesOrderInfo
    {
        public string ProviderKey { get; set; }

        public string Id { get; set; }
    }
}
