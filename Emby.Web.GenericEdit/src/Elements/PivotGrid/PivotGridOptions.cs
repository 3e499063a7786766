using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    /// <summary>
    /// PivotGrid summarizes and analyzes data from a data source so that a user can examine interrelated totals from spreadsheet tables or reports.
    /// </summary>

    public class PivotGridOptions
    {
        /// <summary>
        /// Specifies whether a user can sort dimension values using data field totals.
        /// </summary>

        [DefaultValue(null)]
        public bool? allowSortingBySummary { get; set; }

        /// <summary>
        /// Specifies whether end users can sort columns headers by clicking them.
        /// </summary>

        [DefaultValue(null)]
        public bool? allowSorting { get; set; }

        /// <summary>
        /// Specifies whether end users can filter field values
        /// </summary>

        [DefaultValue(null)]
        public bool? allowFiltering { get; set; }

        /// <summary>
        /// Specifies whether to display the borders around the widget.
        /// </summary>

        [DefaultValue(null)]
        public bool? showBorders { get; set; }

        /// <summary>
        /// Specifies whether to import a button that expands all field values in all header areas.
        /// </summary>

        [DefaultValue(null)]
        public bool? allowExpandAll { get; set; }

        /// <summary>
        /// Used to bind a data collection to a widget.
        /// </summary>

        [DefaultValue(null)]
        public PivotGridDataSource dataSource { get; set; }

        /// <summary>
        /// Specifies export options.
        /// </summary>

        [DefaultValue(null)]
        public PivotGridExport export { get; set; }

        /// <summary>
        /// Specifies how PivotGrid displays header layout when the allowSorting asn rowHeaderLayout properties are present.
        /// </summary>
        [DefaultValue("tree")]
        public string rowHeaderLayout { get; set; } = "tree";

        /// <summary>
        /// Specifies whether to wrap text that doesn't fit in a cell.
        /// </summary>
        [DefaultValue(null)]
        public bool? wordWrapEnabled { get; set; }

        /// <summary>
        /// Specifies the area where the widget displays total values for rows.
        /// </summary>
        [DefaultValue("rows")]
        public string showTotalsPrior { get; set; } = "rows";

        /// <summary>
        /// Specifies whether to display total values for rows.
        /// </summary>
        [DefaultValue(null)]
        public bool? showRowGrandTotals { get; set; }

        /// <summary>
        /// Configures the widget's field chooser.
        /// </summary>
        [DefaultValue(null)]
        public PivotGridFieldChooser fieldChooser { get; set; }

        /// <summary>
        /// Minifies field names and describes functionality available when a user hovers the mouse pointer over field elements.
        /// </summary>
        [DefaultValue(null)]
        public PivotGridTexts texts {get;set;}
    }
}
