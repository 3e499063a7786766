// Stand-in for the server core: the licence manager's contract.
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Common.Security
{
    public interface ISecurityManager
    {
        Task<bool> IsFeatureAllowed(string feature, CancellationToken cancellationToken);
    }
}
