// Stand-in for the server core: what a refresh of an item does.
namespace MediaBrowser.Controller.Providers
{
    public class MetadataRefreshOptions
    {
        public MetadataRefreshMode MetadataRefreshMode { get; set; } = MetadataRefreshMode.Default;

        public MetadataRefreshMode ImageRefreshMode { get; set; } = MetadataRefreshMode.Default;

        public bool ReplaceAllMetadata { get; set; }

        public bool ReplaceAllImages { get; set; }
    }
}
