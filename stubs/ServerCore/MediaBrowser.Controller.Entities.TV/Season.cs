// Stand-in for the server core: a season of a series; its children are episodes.
using System.Threading;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Entities.TV
{
    public class Season : Folder
    {
        public Series Series => GetParent() as Series;

        public QueryResult<BaseItem> GetEpisodes(InternalItemsQuery query, CancellationToken cancellationToken)
        {
            query.IncludeItemTypes = new[] { nameof(Episode) };
            return GetItems(query, cancellationToken);
        }

        public SeasonInfo GetLookupInfo(LibraryOptions libraryOptions)
        {
            var series = Series;
            return new SeasonInfo
            {
                Name = Name,
                IndexNumber = IndexNumber,
                ProviderIds = new ProviderIdDictionary(ProviderIds),
                SeriesProviderIds = new ProviderIdDictionary(series?.ProviderIds),
                SeriesOrderInfo = series?.SeriesOrderInfo,
                MetadataLanguage = libraryOptions?.PreferredMetadataLanguage,
                MetadataCountryCode = libraryOptions?.MetadataCountryCode
            };
        }
    }
}
