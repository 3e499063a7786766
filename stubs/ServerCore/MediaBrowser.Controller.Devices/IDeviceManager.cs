// Stand-in for the server core: the devices that have connected to the server.
using System;
using MediaBrowser.Model.Events;

namespace MediaBrowser.Controller.Devices
{
    public interface IDeviceManager
    {
        event EventHandler<GenericEventArgs<CameraImageUploadInfo>> CameraImageUploaded;
    }
}
