/*
 * Defines the byte-sized HEVC NAL unit type codes and chroma format codes. NAL types 0 to 23 are
 * picture-data types, with reserved codes 10 to 15 listed evens first. Types 32 to 40 cover
 * parameter sets, delimiters and SEI, and 24 to 31 are unnamed.
 */
namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

public enum HevcNaluType : byte
{
    TRAIL_N = 0,
    TRAIL_R = 1,
    TSA_N = 2,
    TSA_R = 3,
    STSA_N = 4,
    STSA_R = 5,
    RADL_N = 6,
    RADL_R = 7,
    RASL_N = 8,
    RASL_R = 9,
    RSV_VCL_N10 = 10,
    RSV_VCL_N12 = 12,
    RSV_VCL_N14 = 14,
    RSV_VCL_R11 = 11,
    RSV_VCL_R13 = 13,
    RSV_VCL_R15 = 15,
    BLA_W_LP = 16,
    BLA_W_RADL = 17,
    BLA_N_LP = 18,
    IDR_W_RADL = 19,
    IDR_N_LP = 20,
    CRA_NUT = 21,
    RSV_IRAP_VCL22 = 22,
    RSV_IRAP_VCL23 = 23,
    VPS = 32,
    SPS = 33,
    PPS = 34,
    AUD = 35,
    EOS = 36,
    EOB = 37,
    FD = 38,
    PREFIX_SEI_NUT = 39,
    SUFFIX_SEI_NUT = 40
}

public enum HevcChromaFormat : byte
{
    Unknown = 0,
    C420 = 1,
    C422 = 2,
    C444 = 3
}
