/*
 * Options for the grid's column chooser: whether it is enabled and searchable, its size, search
 * delay, title and empty-panel text, and whether columns are chosen by drag and drop or by
 * selection.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridColumnChooser
    {
        public bool? allowSearch { get; set; }
        public string emptyPanelText { get; set; }
        public bool? enabled { get; set; }
        public int? height { get; set; }
        public ColumnChooserMode? mode { get; set; }
        public int? searchTimeout { get; set; }
        public string title { get; set; }
        public int? width { get; set; }

        public enum ColumnChooserMode
        {
            dragAndDrop,
            select
        }
    }
}
