/*
 * Describes one Nvidia codec by its name, description and secondary tag. It also gives the
 * Nvidia-specific device behind the codec, a video codec command generator and a nullable
 * macroblock maximum.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Nvidia.Interfaces;

public interface INvidiaCodecInfo
{
    string Name
    {
        get;
    }

    string Description
    {
        get;
    }

    INvidiaDeviceInfo DeviceInfo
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
    
    int? MaxMacroBlocks
    {
        get;
    }
}
