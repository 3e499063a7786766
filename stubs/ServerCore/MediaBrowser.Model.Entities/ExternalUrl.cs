// Stand-in for the server core: a link to an item's page on a metadata source's web site.
namespace MediaBrowser.Model.Entities
{
    public class ExternalUrl
    {
        public string Name { get; set; }

        public string Url { get; set; }
    }
}
