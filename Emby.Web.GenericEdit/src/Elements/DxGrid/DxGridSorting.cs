/*
 * Holds sorting options; DxGridOptions sets multiple mode with sort indexes shown.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridSorting
    {
        public GridSortingMode? mode { get; set; }
        public bool? showSortIndexes { get; set; }

        public enum GridSortingMode
        {
            single,
            multiple,
            none,
        }
    }
}
