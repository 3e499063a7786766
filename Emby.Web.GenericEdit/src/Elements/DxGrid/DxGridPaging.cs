/*
 * Holds paging options; each one stays null unless set.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridPaging
    {
        public bool? enabled { get; set; }
        public int? pageIndex { get; set; }
        public int? pageSize { get; set; }
    }
}
