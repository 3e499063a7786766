// Stand-in for the server core: a device that connected to the server.
namespace MediaBrowser.Model.Devices
{
    public class DeviceInfo
    {
        public string Name { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }
    }
}
