/*
 * Spacer sizes, listed in order from Small up to XLarge.
 */
namespace Emby.Web.GenericEdit.Common
{
    public enum SpacerSize
    {
        Small,
        Medium,
        Large,
        XLarge,
    }
}
