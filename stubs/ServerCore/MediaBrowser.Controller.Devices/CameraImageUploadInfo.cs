// Stand-in for the server core: a camera image that a device uploaded.
using MediaBrowser.Model.Devices;
using MediaBrowser.Model.IO;

namespace MediaBrowser.Controller.Devices
{
    public class CameraImageUploadInfo
    {
        public DeviceInfo Device { get; set; }
        public FileSystemMetadata FileInfo { get; set; }
    }
}
