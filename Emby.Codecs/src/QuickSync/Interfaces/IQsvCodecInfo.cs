/*
 * Describes one Qsv codec by its name, description, secondary tag, video codec command generator
 * and integer priority offset. Unlike the Nvidia and Amf infos, its device is the plain shared
 * device info type.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.QuickSync.Interfaces;

public interface IQsvCodecInfo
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

    int PriorityOffset
    {
        get;
    }
}
