#pragma warning disable CS1591
#pragma warning disable SA1005
#pragma warning disable SA1029
#pragma warning disable SA1101
#pragma warning disable SA1309
#pragma warning disable SA1401
#pragma warning disable SA1403
#pragma warning disable SA1201

using System.Threading.Tasks;
using MediaBrowser.Common.Security;

namespace Emby.Security
{
    /// <summary>
    /// Class RequiresRegistration.
    /// </summary>
    public class RequiresRegistration : IRequiresRegistration
    {
        /// <summary>
        /// Signals the plugin security manager that the premiere key has changed.
        /// </summary>
        /// <returns>Task.</returns>
        public Task LoadRegistrationInfoAsync()
        {
            // Asking the key to be rechecked is all this load does; no registration data is read
            // or returned here.
            PluginSecurityManager.Current.OnPremiereKeyChange();

            // The completed Task<bool> stands in for Task, so callers awaiting the load never
            // wait.
            return Task.FromResult(true);
        }
    }
}
