/*
 * Lists encode, decode and combined detection kinds for each family; Amf has only an encode kind.
 */
namespace Emby.Codecs.Common
{
    public enum DetectionType
    {
        QsvEnc,
        QsvDec,
        QsvEncDec,
        NvEnc,
        NvDec,
        NvEncDec,
        VaEnc,
        VaDec,
        VaEncDec,
        AmfEnc
    }
}
