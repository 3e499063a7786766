// Stand-in for the server core: the metadata providers.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.Controller.Providers
{
    public interface IProviderManager
    {
        /// <summary>Every episode that the providers list for the series.</summary>
        Task<RemoteSearchResult[]> GetAllEpisodes(Series series, LibraryOptions libraryOptions, CancellationToken cancellationToken);

        /// <summary>The episode orders (aired, dvd, absolute...) that the providers offer for the series.</summary>
        Task<NameIdPair[]> GetSeriesOrders(Series series, LibraryOptions libraryOptions, CancellationToken cancellationToken);
    }
}
