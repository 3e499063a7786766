// Stand-in for the server core: a listings provider that serves a fixed set of countries.
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Controller.LiveTv
{
    public interface IHasCountries
    {
        Task<string[]> GetCountries(CancellationToken cancellationToken);
    }
}
