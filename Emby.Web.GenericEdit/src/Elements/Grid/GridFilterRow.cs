using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridFilterRow
    {
        /// <summary>
        /// Same members as GridColumnChooser's enum, kept as a separate type.
        /// </summary>
        public enum ColumnChooserMode
        {
            /// <summary>
            /// End users can drag columns from the chooser and drop them on the grid.
            /// </summary>
            dragAndDrop,
            /// <summary>
            /// End users can select columns in the chooser to hide and show in the grid.
            /// </summary>
            select
        }

        /// <summary>
        /// <para>Minifies the filter button's text.</para>
        /// </summary>
        public string applyFilterText { get; set; }

        /// <summary>
        /// <para>Minifies the text of the second of the "between" set of editors.</para>
        /// </summary>
        public string betweenEndText { get; set; }

        /// <summary>
        /// <para>Minifies the text of the first of the "between" set of editors.</para>
        /// </summary>
        public string betweenStartText { get; set; }

        /// <summary>
        /// Descriptions of filter operations are returned as part of the event's argument.
        /// </summary>
        public object operationDescriptions { get; set; }

        /// <summary>
        /// Minifies the reset button's text.
        /// </summary>
        public string resetOperationText { get; set; }

        /// <summary>
        /// Minifies the text of the "show all" item in the operation picker.
        /// </summary>
        public string showAllText { get; set; }

        /// <summary>
        /// <para>Specifies whether the filtering widget’s operation chooser is visible.</para>
        /// <para></para>
        /// <para>The "Show All" option is not considered a filter operation.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? showOperationChooser { get; set; }

        /// <summary>
        /// <para> Specifies whether filtering widget is visible.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? visible { get; set; }
    }
}
