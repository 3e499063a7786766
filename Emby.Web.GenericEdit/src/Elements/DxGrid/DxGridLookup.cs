/*
 * Lookup settings for a column: the items, the member names used for display and value, whether
 * clearing is allowed, and filter fields. DxColumnBuilder stores an array of EditorSelectOption in
 * dataSource.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridLookup
    {
        public bool? allowClearing { get; set; }
        public object dataSource { get; set; }
        public string displayExpr { get; set; }
        public string valueExpr { get; set; }
        public string filterByColumn { get; set; }
        public string filterField { get; set; }
    }
}
