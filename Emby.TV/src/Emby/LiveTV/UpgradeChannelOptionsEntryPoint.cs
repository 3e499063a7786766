/*
 * A server entry point whose Run asks the live TV manager to upgrade channel options.
 */
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.ServerCore;

namespace Emby.LiveTV
{
    public class UpgradeChannelOptionsEntryPoint : IServerEntryPoint
    {
        private LiveTvManager _liveTvManager;

        public UpgradeChannelOptionsEntryPoint(ILiveTvManager liveTvManager)
        {
            // The cast requires the registered ILiveTvManager to be the concrete LiveTvManager;
            // any other implementation makes construction throw InvalidCastException.
            _liveTvManager = (LiveTvManager)liveTvManager;
        }

        public void Dispose()
        {
            
        }

        public void Run()
        {
            _liveTvManager.UpgradeChannelOptions();
        }
    }
}
