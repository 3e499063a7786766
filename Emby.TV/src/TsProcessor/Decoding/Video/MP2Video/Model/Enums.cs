/*
 * Defines MPEG-2 video start code values and extension identifiers. SEQ_END_CODE and
 * SLICE_START_CODE share 0xB7.
 */
namespace Emby.TV.TsProcessor.Decoding.Video.MP2Video.Model;

public enum Mp2ExtensionType : byte
{
    SEQUENCE_EXTENSION = 0x1,
    PICTURE_CODING_EXTENSION = 0x8
}

public enum Mp2StartCode : byte
{
    SEQ_END_CODE = 0xB7,
    SEQ_START_CODE = 0xB3,
    GOP_START_CODE = 0xB8,
    PICTURE_START_CODE = 0x00,

    SLICE_MIN_START_CODE = 0x01,
    SLICE_MAX_START_CODE = 0xAF,

    EXT_START_CODE = 0xB5,
    USER_START_CODE = 0xB2,
    SLICE_START_CODE = 0xB7,

    PICTURE_CODING_EXTENSION = 0x8
}
