/*
 * Checks that a core text resolves through its typed property, and another through the
 * ResourceManager by key.
 */
using Xunit;

namespace Tests.Resources
{
    public class ResourcesTests
    {
        [Fact]
        public void CoreTextsAreEmbeddedUnderTheNameTheClassAsksFor()
        {
            Assert.Equal("Camera Image Uploaded to {0} from {1}", Emby.Resources.Resources.CameraImageUploadedToFrom);
            Assert.Equal("Access from this device denied.", Emby.Resources.Resources.ResourceManager.GetString("AccessFromDeviceDenied"));
        }
    }
}
