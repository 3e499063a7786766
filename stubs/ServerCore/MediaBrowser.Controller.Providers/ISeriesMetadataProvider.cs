// Stand-in for the server core: a series provider that also lists the series' episodes and episode orders.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.Controller.Providers
{
    public interface ISeriesMetadataProvider : IRemoteMetadataProviderWithOptions<Series, SeriesInfo>
    {
        Task<RemoteSearchResult[]> GetAllEpisodes(SeriesInfo seriesInfo, CancellationToken cancellationToken);

        Task<NameIdPair[]> GetSeriesOrders(SeriesInfo searchInfo, CancellationToken cancellationToken);
    }
}
