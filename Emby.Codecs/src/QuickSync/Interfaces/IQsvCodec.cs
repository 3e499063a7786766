/*
 * Pairs a codec description with the Qsv codec info it wraps.
 */
namespace Emby.Codecs.QuickSync.Interfaces;

public interface IQsvCodec
{
    IQsvCodecInfo QsvCodecInfo
    {
        get;
    }

    string Description
    {
        get;
    }
}
