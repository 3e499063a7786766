/*
 * Registers the Tvdb provider id for Person items, so the host can build a website link by putting
 * the person id after the people/ path.
 */
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using Tvdb;

namespace Tvdb
{
    public class TvdbPersonExternalId : IExternalId
    {
	    public string Name => TvdbSeriesProvider.ProviderName;
	    public string Key => MetadataProviders.Tvdb.ToString();

		public string UrlFormatString => TvdbHelper.WebsiteBaseUrl + "people/{0}";

	    public bool Supports(IHasProviderIds item)
		    => item is Person;
    }
}
