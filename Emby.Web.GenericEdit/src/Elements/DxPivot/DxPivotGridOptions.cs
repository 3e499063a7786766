/*
 * Top-level pivot grid settings: nullable behaviour switches, a data source, and nested export,
 * field-chooser and text blocks.
 */
namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridOptions
    {
        public bool? allowSortingBySummary { get; set; }

        public bool? allowSorting { get; set; }

        public bool? allowFiltering { get; set; }

        public bool? showBorders { get; set; }

        public bool? allowExpandAll { get; set; }

        public DxPivotGridDataSource dataSource { get; set; }

        public DxPivotGridExport export { get; set; }

        public bool? wordWrapEnabled { get; set; }

        public bool? showRowGrandTotals { get; set; }

        /// <summary>
        /// Only these two string options start with a value, and every other member stays null
        /// until it is assigned.
        /// </summary>
        public string rowHeaderLayout { get; set; } = "tree";

        public string showTotalsPrior { get; set; } = "rows";

        public DxPivotGridFieldChooser fieldChooser { get; set; }

        public DxPivotGridTexts texts { get; set; }
    }
}
