/*
 * Options for the grid's filter row: its visibility, the operation chooser and its texts, with
 * operationDescriptions left as an untyped object. It declares its own ColumnChooserMode enum,
 * with the same members as the one in DxGridColumnChooser.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridFilterRow
    {
        public string applyFilterText { get; set; }
        public string betweenEndText { get; set; }
        public string betweenStartText { get; set; }
        public object operationDescriptions { get; set; }
        public string resetOperationText { get; set; }
        public string showAllText { get; set; }
        public bool? showOperationChooser { get; set; }
        public bool? visible { get; set; }

        public enum ColumnChooserMode
        {
            dragAndDrop,
            select
        }
    }
}
