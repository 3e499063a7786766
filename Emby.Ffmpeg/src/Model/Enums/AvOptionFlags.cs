using System;

namespace Emby.Ffmpeg.Model.Enums
{
    /// <summary>
    /// The AV_OPT_FLAG_* bits that ffmpeg prints next to each option: which side (encoding,
    /// decoding, filtering) and which media kind an option applies to.
    /// </summary>
    [Flags]
    public enum AvOptionFlags
    {
        None = 0,
        Encoding = 1,
        Decoding = 2,
        AudioParam = 8,
        VideoParam = 16,
        Subtitles = 32,
        Export = 64,
        ReadOnly = 128,
        BitStreamFilter = 256,
        Runtime = 32768,
        Filtering = 65536,
        Deprecated = 131072,
    }
}
