// Stand-in for the server core: how far a refresh goes, for metadata or images.
namespace MediaBrowser.Controller.Providers
{
    public enum MetadataRefreshMode
    {
        /// <summary>Nothing is refreshed.</summary>
        None = 0,

        /// <summary>Only what is gone is dropped (images whose files were removed).</summary>
        ValidationOnly = 1,

        /// <summary>What the item lacks is filled.</summary>
        Default = 2,

        /// <summary>Everything is looked up again; with the replace flag, what the item has is replaced.</summary>
        FullRefresh = 3
    }
}
