/*
 * Registers the Tvdb provider id for Episode items, so the host can build a website link by
 * putting the episode id into the id query parameter of UrlFormatString.
 */
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using Tvdb;

namespace Tvdb
{
    public class TvdbEpisodeExternalId : IExternalId
    {
	    public string Name => TvdbSeriesProvider.ProviderName;
	    public string Key => MetadataProviders.Tvdb.ToString();

		public string UrlFormatString => TvdbHelper.WebsiteBaseUrl + "?tab=episode&id={0}";

	    public bool Supports(IHasProviderIds item)
		    => item is Episode;
    }
}
