/*
 * Describes a device with no codec capabilities whose name and description are both "V4L2" and
 * whose hardware context framework is V4L2.
 */
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Media.Model.Enums;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.V4L2
{
    public sealed class V4L2DeviceInfo : CodecDeviceInfoBase
    {
        public V4L2DeviceInfo() : base(CodecDeviceCapabilities.None)
        {
            Name = "V4L2";
            Desription = Name;
            HardwareContextFramework = SecondaryFrameworks.V4L2;
        }

        public override SecondaryFrameworks HardwareContextFramework { get; }
    }
}
