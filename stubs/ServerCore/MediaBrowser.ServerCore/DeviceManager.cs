// Stand-in for the server core: the device manager. No client uploads camera images to this stand-in, so its event
// is never raised.
using System;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Model.Events;

namespace MediaBrowser.ServerCore
{
    public class DeviceManager : IDeviceManager
    {
        public event EventHandler<GenericEventArgs<CameraImageUploadInfo>> CameraImageUploaded;
    }
}
