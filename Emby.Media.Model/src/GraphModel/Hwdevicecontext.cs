/*
 * Hardware device context: device type name and a flag for whether one is present.
 */
namespace Emby.Media.Model.GraphModel
{
    public class Hwdevicecontext
    {
        public string DeviceType { get; set; }
        public bool HasHwDeviceContext { get; set; }
    }
}
