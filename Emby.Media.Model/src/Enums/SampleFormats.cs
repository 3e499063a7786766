/*
 * Enumerates audio sample formats; NONE is -1, and the others are numbered 0 to 11.
 */
namespace Emby.Media.Model.Enums;

public enum SampleFormats
{
    NONE = -1,
    U8,
    S16,
    S32,
    FLT,
    DBL,
    /* planar */
    U8P, // 5
    S16P,
    S32P,
    FLTP,
    DBLP, // 9
    S64,
    S64P  // 11
}
