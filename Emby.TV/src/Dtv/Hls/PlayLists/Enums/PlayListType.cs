/*
 * Kinds of HLS or M3U playlist; UNKNOWN_PLAYLIST, as member zero, is the default of an unset
 * field.
 */
namespace Emby.TV.Dtv.Hls.PlayLists.Enums
{
    public enum PlayListType
    {
        UNKNOWN_PLAYLIST,
        MASTER_PLAYLIST,
        VARIANT_PLAYLIST,
        MEDIA_PLAYLIST
    }
}
