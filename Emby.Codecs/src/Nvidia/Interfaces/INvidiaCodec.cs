/*
 * Pairs a codec description and a nullable macroblock maximum with the Nvidia codec info it wraps.
 */
namespace Emby.Codecs.Nvidia.Interfaces;

public interface INvidiaCodec
{
    INvidiaCodecInfo NvidiaCodecInfo
    {
        get;
    }

    string Description
    {
        get;
    }

    int? MaxMacroBlocks
    {
        get;
    }
}
