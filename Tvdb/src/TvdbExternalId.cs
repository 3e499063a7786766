/*
 * Three external-id descriptors share the Tvdb key and provider name. They differ in the item type
 * they accept and their link format. Series link with the id as a query parameter, movies through
 * a dereferrer path, and seasons have no link format.
 */
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;

namespace Tvdb
{
    public class TvdbExternalId : IExternalId
    {
        public string Name => TvdbSeriesProvider.ProviderName;
        public string Key => MetadataProviders.Tvdb.ToString();
        public string UrlFormatString => TvdbHelper.WebsiteBaseUrl + "?tab=series&id={0}";

        public bool Supports(IHasProviderIds item)
        {
            return item is Series;
        }
    }

    public class TvdbMovieExternalId : IExternalId
    {
        public string Name => TvdbSeriesProvider.ProviderName;
        public string Key => MetadataProviders.Tvdb.ToString();
        public string UrlFormatString => TvdbHelper.WebsiteBaseUrl + "dereferrer/movie/{0}";

        public bool Supports(IHasProviderIds item)
        {
            return item is Movie;
        }
    }

    public class TvdbSeasonExternalId : IExternalId
    {
        public string Name => TvdbSeriesProvider.ProviderName;
        public string Key => MetadataProviders.Tvdb.ToString();
        /// <summary>
        /// Seasons carry the Tvdb key but have no URL format.
        /// </summary>
        public string UrlFormatString => null;

        public bool Supports(IHasProviderIds item)
        {
            return item is Season;
        }
    }
}
