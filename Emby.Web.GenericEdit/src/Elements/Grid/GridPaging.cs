/*
 * Paging settings; the main GridOptions constructor disables paging with pageSize 10000.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridPaging {
        public bool?  enabled { get; set; }
        public int? pageIndex { get; set; }
        public int? pageSize { get; set; }
    }
}
