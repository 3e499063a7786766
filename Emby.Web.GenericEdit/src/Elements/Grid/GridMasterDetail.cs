/*
 * Master-detail settings for a grid, all optional, with a nested GridOptions for the detail grid.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridMasterDetail {
        public bool? autoExpandAll { get; set; }
        public bool? enabled { get; set; }
        public string template { get; set; }
        public string childRowsFieldName { get; set; }
        public GridOptions detailGridOptions { get; set; }
    }
}
