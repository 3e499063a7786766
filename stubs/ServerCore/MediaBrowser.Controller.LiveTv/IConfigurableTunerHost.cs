// Stand-in for the server core: a tuner host whose devices are checked and discovered.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.LiveTv;

namespace MediaBrowser.Controller.LiveTv
{
    public interface IConfigurableTunerHost
    {
        Task Validate(TunerHostInfo info);

        Task<List<TunerHostInfo>> DiscoverDevices(int discoveryDurationMs, CancellationToken cancellationToken);
    }
}
