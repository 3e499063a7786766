/*
 * Pairs a codec description with the Amf codec info it wraps.
 */
namespace Emby.Codecs.Amf.Interfaces;

public interface IAmfCodec
{
    IAmfCodecInfo AmfCodecInfo
    {
        get;
    }

    string Description
    {
        get;
    }
}
