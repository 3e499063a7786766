/*
 * Enumerates audio sample rates. Each rate has aliases for the bare number, the number followed by
 * Hz, and the number with a space before Hz, for example 48000, 48000Hz and 48000 Hz.
 */
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum SampleRates
{
    /// <summary>
    /// Zero is the unknown rate, so a default-initialised value reads as unknown.
    /// </summary>
    [Aliases("unknown")]
    SrUnknown = 0,

    [Aliases("7350", "7350Hz", "7350 Hz")]
    Sr7350 = 1,

    [Aliases("8000", "8000Hz", "8000 Hz")]
    Sr8000 = 2,

    [Aliases("11025", "11025Hz", "11025 Hz")]
    Sr11025 = 3,

    [Aliases("12000", "12000Hz", "12000 Hz")]
    Sr12000 = 4,

    [Aliases("16000", "16000Hz", "16000 Hz")]
    Sr16000 = 5,

    [Aliases("22050", "22050Hz", "22050 Hz")]
    Sr22050 = 6,

    [Aliases("24000", "24000Hz", "24000 Hz")]
    Sr24000 = 7,

    [Aliases("32000", "32000Hz", "32000 Hz")]
    Sr32000 = 8,

    /// <summary>
    /// The numeric values are not in rate order: Sr64000 is 9, while the lower 44100 Hz rate is 10.
    /// Comparing members therefore does not compare rates.
    /// </summary>
    [Aliases("64000", "64000Hz", "64000 Hz")]
    Sr64000 = 9,

    [Aliases("44100", "44100Hz", "44100 Hz")]
    Sr44100 = 10,

    [Aliases("48000", "48000Hz", "48000 Hz")]
    Sr48000 = 11,

    [Aliases("88200", "88200Hz", "88200 Hz")]
    Sr88200 = 12,

    [Aliases("96000", "96000Hz", "96000 Hz")]
    Sr96000 = 13,

    [Aliases("176400", "176400Hz", "176400 Hz")]
    Sr176400 = 14,

    [Aliases("192000", "192000Hz", "192000 Hz")]
    Sr192000 = 15
}
