/*
 * Audio, video and subtitle filter kinds, each tagged with one letter through IdTag: A, V or S.
 */
using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum FilterKinds
    {
        [IdTag("A")]
        Audio = 0,

        [IdTag("V")]
        Video = 1,

        [IdTag("S")]
        SubTitles = 2
    }
}
