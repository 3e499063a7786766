/*
 * Export settings: a file name and two nullable flags that stay unset while null.
 */
namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridExport
    {
        public bool? enabled { get; set; }

        public string fileName { get; set; }

        public bool? ignoreExcelErrors { get; set; }
    }
}
