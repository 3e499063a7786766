/*
 * Export options: whether export is enabled, and whether selected data may be exported.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridExport
    {
        public bool? enabled { get; set; }
        public bool? allowExportSelectedData { get; set; }
    }
}
