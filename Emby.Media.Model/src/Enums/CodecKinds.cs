/*
 * Names codec kinds, audio, video or subtitles, each carrying a one-letter IdTag: A, V or S.
 */
using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum CodecKinds
    {
        [IdTag("A")]
        Audio,

        [IdTag("V")]
        Video,

        [IdTag("S")]
        SubTitles
    }
}
