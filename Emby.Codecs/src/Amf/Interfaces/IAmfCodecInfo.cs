/*
 * Describes one Amf codec by its name, description and secondary codec tag, and names the
 * Amf-specific device info behind it.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Amf.Interfaces;

public interface IAmfCodecInfo
{
    string Name
    {
        get;
    }

    string Description
    {
        get;
    }

    IAmfDeviceInfo DeviceInfo
    {
        get;
    }

    string SecondaryCodecTag
    {
        get;
    }
}
