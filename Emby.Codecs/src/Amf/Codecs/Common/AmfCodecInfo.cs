/*
 * Pairs a codec display name with its AMF device, describes itself through the device's text and
 * tags itself with the device id, e.g. DeviceId 29 gives "devid29".
 */
using System.Globalization;
using Emby.Codecs.Amf.Interfaces;

namespace Emby.Codecs.Amf.Codecs.Common
{
    public class AmfCodecInfo : IAmfCodecInfo
    {
        public AmfCodecInfo(string name, IAmfDeviceInfo deviceInfo)
        {
            Name = name;
            DeviceInfo = deviceInfo;
            SecondaryCodecTag = string.Format(CultureInfo.InvariantCulture, "devid{0}", deviceInfo.DeviceId);
        }


        public string Name { get; }
        public string Description => DeviceInfo.ToString();
        public IAmfDeviceInfo DeviceInfo { get; }
        public string SecondaryCodecTag { get; }
    }
}
