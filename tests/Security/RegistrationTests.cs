/*
 * Checks that loading registration info completes at once and that the security manager then
 * refuses the premiere feature.
 */
using System.Threading;
using Emby.Security;
using MediaBrowser.Common.Security;
using Xunit;

namespace Tests.Security
{
    public class RegistrationTests
    {
        [Fact]
        public void ReloadingTheRegistrationLeavesItRefused()
        {
            var load = new RequiresRegistration().LoadRegistrationInfoAsync();

            Assert.True(load.IsCompletedSuccessfully);
            Assert.False(PluginSecurityManager.Current.IsFeatureAllowed("premiere", CancellationToken.None).Result);
        }
    }
}
