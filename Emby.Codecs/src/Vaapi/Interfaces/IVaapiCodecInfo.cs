/*
 * Describes one Vaapi codec by its name, description, secondary tag and video codec command
 * generator. Its device is the plain shared device info type.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Vaapi.Interfaces;

public interface IVaapiCodecInfo
{
    string Name
    {
        get;
    }

    string Description
    {
        get;
    }

    ICodecDeviceInfo DeviceInfo
    {
        get;
    }

    string SecondaryCodecTag
    {
        get;
    }

    IVideoCodecCommands CommandGenerator
    {
        get;
    }
}
