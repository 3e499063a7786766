/*
 * Kinds of change applied to a table: add, remove, replace, or reset.
 */
namespace Emby.TV.Dtv.Model.Common.Enums
{
    public enum TableChangeAction
    {
        Add,
        Remove,
        Replace,
        Reset
    }
}
