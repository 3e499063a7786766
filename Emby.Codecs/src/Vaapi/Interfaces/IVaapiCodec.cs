/*
 * Pairs a codec description with the Vaapi codec info it wraps.
 */
namespace Emby.Codecs.Vaapi.Interfaces;

public interface IVaapiCodec
{
    IVaapiCodecInfo VaapiCodecInfo
    {
        get;
    }

    string Description
    {
        get;
    }
}
