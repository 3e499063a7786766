/*
 * Sorting settings; GridOptions enables multiple-column sorting with sort indexes shown.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridSorting {
        public enum GridSortingMode { single, multiple, none }
        public GridSortingMode? mode { get; set; }
        public bool? showSortIndexes { get; set; }

    }
}
