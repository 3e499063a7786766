// Stand-in for the server core's licence manager. It stands in for the licence server, so it always refuses:
// no key, setting or date makes it accept.
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Common.Security
{
    public class PluginSecurityManager : ISecurityManager
    {
        public static PluginSecurityManager Current { get; } = new PluginSecurityManager();

        /// <summary>Asks for the key to be checked again; the licence server refuses every key.</summary>
        public void OnPremiereKeyChange()
        {
        }

        public Task<bool> IsFeatureAllowed(string feature, CancellationToken cancellationToken)
        {
            return Task.FromResult(false);
        }
    }
}
