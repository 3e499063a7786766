using System;
using System.Diagnostics.CodeAnalysis;

namespace Emby.TV.Dtv.Hls.PlayLists.Tags
{
    /// <summary>
    /// Specifies all of the tags that could be in a M3U stream.
    /// Meta tags are stored hierarchically, for inheritance and are not added to the tag list.
    /// </summary>
    public enum Tag
    {
        EXTM3U,
        VERSION,

        EXTINF,
        BYTERANGE,
        DISCONTINUITY,
        KEY,
        MAP,
        PROGRAM_DATE_TIME,
        ALLOW_CACHE,
        DATERANGE,
        GAP,
        BITRATE,
        TARGETDURATION,

        MEDIA_SEQUENCE,

        DISCONTINUITY_SEQUENCE,

        ENDLIST,
        PLAYLIST_TYPE,
        I_FRAMES_ONLY,

        MEDIA,

        STREAM_INF,
        I_FRAME_STREAM_INF,

        SESSION_DATA,
        SESSION_KEY,

        INDEPENDENT_SEGMENTS,
        START,
        DEFINE,
        EXTGRP
    }

    /// <summary>
    /// TAG_MASTER and TAG_MEDIA are separate bits, so a tag allowed in both playlist kinds carries
    /// 3. TAG_NONE is 0, so HasFlag(TAG_NONE) is always true.
    /// </summary>
    [Flags]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum TagFlags
    {
        TAG_NONE = 0,
        TAG_MASTER = 1,
        TAG_MEDIA = 2,
    }
}
