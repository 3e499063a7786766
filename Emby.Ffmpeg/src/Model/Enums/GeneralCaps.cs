/*
 * Names codec capability bits as a [Flags] enum, which FlagsConverter turns to and from '+'-joined
 * text; only set single-bit members are written, so DR1|Delay (2|32 = 34) becomes "DR1+Delay".
 */
using System;

namespace Emby.Ffmpeg.Model.Enums
{
    /// <summary>
    /// The AV_CODEC_CAP_* bits of a codec.
    /// </summary>
    [Flags]
    public enum GeneralCaps
    {
        None = 0,
        DrawHorizBand = 1 << 0,
        DR1 = 1 << 1,
        Truncated = 1 << 3,
        Delay = 1 << 5,
        SmallLastFrame = 1 << 6,
        Subframes = 1 << 8,
        Experimental = 1 << 9,
        ChannelConf = 1 << 10,
        FrameThreads = 1 << 12,
        SliceThreads = 1 << 13,
        ParamChange = 1 << 14,
        OtherThreads = 1 << 15,
        VariableFrameSize = 1 << 16,
        AvoidProbing = 1 << 17,
        Hardware = 1 << 18,
        Hybrid = 1 << 19,
        EncoderReorderedOpaque = 1 << 20,
        EncoderFlush = 1 << 21,
        /// <summary>
        /// This is 1 &lt;&lt; 30. ParseAsFlags keeps bits that have no member name when they are
        /// given as numbers, but ToFlagsString leaves them out of its text.
        /// </summary>
        IntraOnly = 0x40000000,
    }
}
