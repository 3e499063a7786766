/*
 * Master-detail options: expansion, a template, the field holding child rows and a nested
 * DxGridOptions for the detail grid.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridMasterDetail
    {
        public bool? autoExpandAll { get; set; }
        public bool? enabled { get; set; }
        public string template { get; set; }
        public string childRowsFieldName { get; set; }
        public DxGridOptions detailGridOptions { get; set; }
    }
}
