using System.Diagnostics;
using System.Linq;
using MediaBrowser.Model.Serialization;
using IgnoreDataMemberAttribute = MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute;
using Emby.Web.GenericEdit.Elements.Grid.Validation;
using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// A column on the client grid.
    /// </summary>

    [DebuggerDisplay("{GetDebuggerDisplay(),nq}")]
    public class GridColumn
    {
        /// <summary>
        /// Specifies the alignment of values within the same column.
        /// </summary>
        public Alignment? alignment { get; set; }

        /// <summary>
        /// Whether the editor is enabled in Row/Batch/Cell edit modes.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowEditing { get; set; }
        /// <summary>
        /// Specifies whether the end-user can export data.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowExporting { get; set; }
        /// <summary>
        /// Specifies whether an end user can run the filter builder.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowFiltering { get; set; }
        /// <summary>
        /// Specifies whether an end user can fix the column to the left or to the right edge of the widget.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowFixing { get; set; }
        /// <summary>
        /// Enables data grouping by the contents of the column.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowGrouping { get; set; }
        /// <summary>
        /// Specifies whether users can apply a filter to the current column. Typically, the header filter allows filtering only by the distinct cell values. The filterType property allows users to apply conditional filters to column values through the header filter popup, where values are combined in groups. For example, employees from specific departments.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowHeaderFiltering { get; set; }
        /// <summary>
        /// Specifies whether to hide the current column when the grid space is filled by the column chooser.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowHiding { get; set; }
        /// <summary>
        /// Specifies whether the end-user can reorder columns by dragging and dropping them onto their new destination.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowReordering { get; set; }
        /// <summary>
        /// Indicates whether a user can resize the column.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowResizing { get; set; }
        /// <summary>
        /// <para>Specifies whether an end user can search the column.</para>
        /// <para></para>
        /// <para>Applies only if the headerFilter.texts.search text is specified.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? allowSearch { get; set; }
        /// <summary>
        /// Specifies whether sorting is enabled in the column.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowSorting { get; set; }
        /// <summary>
        /// <para>Specifies whether any expanded row to be collapsed after one row in the master detail interface is collapsed. Takes effect only if the <a href="/api-reference/10%20UI%20Components/dxDataGrid/4%20Configuration/grouping.md#groupingmode">grouping.mode</a> option is set to "infinite".</para>
        /// <para></para>
        /// <para>Do not turn this option on if you use a <a href="/api-reference/10%20UI%20Components/dxDataGrid/4%20Configuration/columns/">band column</a> that contains other nested bands.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? autoExpandGroup { get; set; }
        /// <summary>
        /// Configures a column created from a <a href="/api-reference/_hidden/GridBaseColumn/type.md#command">command column</a>.<br/> Specifies the buttons in the command column.
        /// </summary>
        [DefaultValue(null)]
        public GridButton[] buttons { get; set; }
        /// <summary>
        /// Specifies text within the column's header
        /// </summary>
        [DefaultValue(null)]
        public string caption { get; set; }
        /// <summary>
        /// Specifies a custom template for data cells in the column.
        /// </summary>
        [DefaultValue(null)]
        public string cellTemplate { get; set; }
        /// <summary>
        /// Configures column bands.
        /// </summary>
        [DefaultValue(null)]
        public GridColumn[] columns { get; set; }
        /// <summary>
        /// Specifies the CSS class for the HTML element that represents the column.
        /// </summary>
        [DefaultValue(null)]
        public string cssClass { get; set; }
        /// <summary>
        /// Specifies the data field associated with the current column.
        /// </summary>
        [DefaultValue(null)]
        public string dataField { get; set; }
        /// <summary>
        /// Casts values of all column cells to a specific type. 
        /// </summary>
        [DefaultValue(null)]
        public ColumnDataType? dataType { get; set; }
        /// <summary>
        /// <para>Specifies the template for cells displayed in the editing state.</para>
        /// <para>The read-only editCellTemplate is available in the markup as data.component.</para>
        /// <para>Read-only elements are available through the component.getDataSource() method.</para>
        /// </summary>
        [DefaultValue(null)]
        public string editCellTemplate { get; set; }
        /// <summary>
        /// Specifies the Editor's properties.
        /// </summary>
        [DefaultValue(null)]
        public object editorOptions { get; set; }
        /// <summary>
        /// Specifies whether HTML in the column's cell values is encoded.
        /// </summary>
        [DefaultValue(null)]
        public bool? encodeHtml { get; set; }
        /// <summary>
        /// Specifies the text shown in the cell when the column contains a false Boolean value.
        /// </summary>
        [DefaultValue(null)]
        public string falseText { get; set; }
        /// <summary>
        /// Specifies available filter operations in a header filter, filter row, or filter builder editor.
        /// </summary>
        [DefaultValue(null)]
        public string[] filterOperations { get; set; }
        /// <summary>
        /// <para>Specifies whether to include or exclude filter values that meet a criterion.</para>
        /// <para></para>
        /// <para>Applies only when a user filters a column with allowHeaderFiltering enabled.</para>
        /// </summary>
        [DefaultValue(null)]
        public HeaderFilterType? filterType { get; set; }
        /// <summary>
        /// Specifies a filter value that should be applied to the current column. 
        /// </summary>
        [DefaultValue(null)]
        public object filterValue { get; set; }
        /// <summary>
        /// Specifies values selected in the column's header filter.
        /// </summary>
        [DefaultValue(null)]
        public object[] filterValues { get; set; }
        /// <summary>
        /// <para>Specifies whether the column is fixed. A fixed column is always visible and is not scrolled out of view when the grid is scrolled horizontally. A column can be fixed only to the left or right edge of the widget.</para>
        /// <para></para>
        /// <para>Typically, this property is used in combination with the <a href="/api-reference/10%20UI%20Components/dxDataGrid/4%20Configuration/columns/fixedPosition.md">fixedPosition</a> property. It also defines which columns the end user can fix at runtime using the column's <a href="/api-reference/10%20UI%20Components/dxDataGrid/1%20Configuration/columns/commandCellTemplate.md#columncommandcelltemplate">context menu</a>.</para>
        /// <para></para>
        /// <para>A column can be fixed at designtime, at runtime through the <a href="/api-reference/10%20UI%20Components/dxDataGrid/6%20Methods/columnOption().md">columnOption(id, "fixed", true)</a> method, or at runtime by clicking the context menu's "Fix" item. Fixing a column can conflict with wordWrapEnabled = true.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? @fixed { get; set; }
        /// <summary>
        /// Specifies the position to which the column is fixed.
        /// </summary>
        [DefaultValue(null)]
        public FixedPositionType? fixedPosition { get; set; }
        /// <summary>
        /// Specifies column values' format.
        /// </summary>
        [DefaultValue(null)]
        public GridColumnFormat format { get; set; }
        /// <summary>
        /// Specifies a custom template for group cells of a column.
        /// </summary>
        [DefaultValue(null)]
        public string groupCellTemplate { get; set; }
        /// <summary>
        /// Specifies the index of the grouped column.
        /// </summary>
        [DefaultValue(null)]
        public double? groupIndex { get; set; }
        /// <summary>
        /// Specifies a custom template for header cells of this column.
        /// </summary>
        [DefaultValue(null)]
        public string headerCellTemplate { get; set; }
        /// <summary>
        /// <para>This property passes configuration settings whose purpose is exclusive to <a href="/api-reference/10%20UI%20Components/dxDataGrid/4%20Configuration/filtering/#filtering-headerFilter">header filters</a>.</para>
        /// <para></para>
        /// <para>This property is a complementary part of configuration on the UI component level. Its options specify the structure of header filters that belong to this column.</para>
        /// </summary>
        [DefaultValue(null)]
        public object headerFilter { get; set; }
        /// <summary>
        /// Specifies the order of the column when priority hiding is applied to hidden columns that do not fit the grid space.
        /// </summary>
        [DefaultValue(null)]
        public double? hidingPriority { get; set; }
        /// <summary>
        /// Indicates whether the current column is a band column, i.e. whether the current column has a nested structure of child columns as in the following code: <c> { dataField: 'Name', isBand: true, columns: [ { dataField: 'FirstName' }, { dataField: 'LastName' } ] } </c>
        /// </summary>
        [DefaultValue(null)]
        public bool? isBand { get; set; }
        /// <summary>
        /// Configures the column's lookup functionality.
        /// </summary>
        [DefaultValue(null)]
        public GridLookup lookup { get; set; }
        /// <summary>
        /// Specifies the minimum width in pixels of a column whose width property is not specified. By default the columnMinWidth property of the columnFixing object is used. This option takes effect only in conjunction with columnAutoWidth or columnResizingMode ("widget" by default).
        /// </summary>
        [DefaultValue(null)]
        public int? minWidth { get; set; }
        /// <summary>
        /// Specifies the column's option that is passed when methods referring to this column.
        /// </summary>
        [DefaultValue(null)]
        public string name { get; set; }
        /// <summary>
        /// Relates the current column to its owner band or column, i.e. the ownerBand property is set to the same value as the dataField, name or index property of a band column in nested column structure as in the following code: <c> { dataField: 'Name', columns: [ { dataField: 'FirstName', ownerBand: 'Name' }, { dataField: 'LastName', ownerBand: 'Name' } ] } </c>
        /// </summary>
        [DefaultValue(null)]
        public double? ownerBand { get; set; }
        /// <summary>
        /// Specifies whether to load the current column's data and render it in cells asynchroniously without blocking the UI.
        /// </summary>
        [DefaultValue(null)]
        public bool? renderAsync { get; set; }
        /// <summary>
        /// Specifies the currently selected filter operation.
        /// </summary>
        [DefaultValue(null)]
        public string selectedFilterOperation { get; set; }
        /// <summary>
        /// Specifies whether the current column shows its editor when one of the rows is in the editing state. By default, the editor replaces the value where the user clicks. Set this property to true to display all editors simultaneously. editing.mode takes precedence over this property - the editor displays on click in batch and cell modes even when showEditorAlways is set to true.
        /// </summary>
        [DefaultValue(null)]
        public bool? showEditorAlways { get; set; }
        /// <summary>
        /// Specifies whether the current column is shown in the column chooser or not
        /// </summary>
        [DefaultValue(null)]
        public bool? showInColumnChooser { get; set; }
        /// <summary>
        /// <para>Enables an end user to show or hide column values when rows are grouped and group panel is present.</para>
        /// <para></para>
        /// <para>To disable show column values when rows are grouped for a concrete column, set this property to false..</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? showWhenGrouped { get; set; }
        /// <summary>
        /// <para>Specifies the index of the sorted column.</para>
        /// <para> </para>
        /// <para>sortIndex is used for defining sorting priority, so for example, if there are two columns sorted with two different indexes, value with index 0 sorting is done in first order, value with index 1 sorting is done in second order.</para>
        /// </summary>
        [DefaultValue(null)]
        public double? sortIndex { get; set; }
        /// <summary>
        /// <para>Specifies the sort order of the column.</para>
        /// <para> </para>
        /// <para>Specifying that sorting is either "asc" or "desc", (asc ascending, desc descending) means that the column is considered sorted.</para>
        /// </summary>
        [DefaultValue(null)]
        public string sortOrder { get; set; }
        /// <summary>
        /// Specifies the text shown in the cell when the column contains a true Boolean value.
        /// </summary>
        [DefaultValue(null)]
        public string trueText { get; set; }
        /// <summary>
        /// Specifies the column type. Command columns that can display buttons are available.
        /// </summary>
        [DefaultValue(null)]
        public string type { get; set; }
        /// <summary>
        /// Configures validation rules against the validation engine.
        /// </summary>
        [DefaultValue(null)]
        public GridValidationRuleBase[] validationRules { get; set; }
        /// <summary>
        /// Specifies whether or not the column is visible.
        /// </summary>
        [DefaultValue(null)]
        public bool? visible { get; set; }
        /// <summary>
        /// Specifies the index of the column in a widget.
        /// </summary>
        [DefaultValue(null)]
        public int? visibleIndex { get; set; }
        /// <summary>
        /// Specifies a column's fixed width in pixels, percentage or as a flex value. If this property is not specified, the width is calculated in correlation with the grid's width property. There are two options for how to perform this calculation: If the columnAutoWidth property is set to false or columnResizingMode is set to "widget" (default) and the summary of all column widths is higher than the widget width, the widget width extends to accommodate the columns. A horizontal scroll bar will appear to enable scrolling the extended content.If columnAutoWidth is set to true or columnResizingMode is set to "nextColumn", the widget width will be automatically extended or decreased to fit the width of all columns.
        /// </summary>
        [DefaultValue(null)]
        public int? width { get; set; }

        /// <summary>
        /// Playmap only. This data source (and not the primary data source) will be returned in the JSON response
        /// </summary>
        [DefaultValue(null)]
        [IgnoreDataMember]
        public bool? isSecondaryGridDataSource { get; set; }

        /// <summary>
        /// Member names are sent as lower-case text, so renaming them changes what the client
        /// receives.
        /// </summary>
        public enum Alignment
        {
            /// <summary>
            /// Aligns column value content to the left.
            /// </summary>
            left,
            /// <summary>
            /// Aligns column value content to the right.
            /// </summary>
            right,
            /// <summary>
            /// Aligns column value content to the center.
            /// </summary>
            center,
        }

        public enum HeaderFilterType
        {
            /// <summary>
            /// The filter criterion includes matching filter values.
            /// </summary>
            include,
            /// <summary>
            /// The filter criterion excludes matching filter values.
            /// </summary>
            exclude
        }

        /// <summary>
        /// The @ prefix lets C# keywords be used so the names stay lower case for the client.
        /// </summary>
        public enum ColumnDataType
        {
            @string,
            number,
            date,
            boolean,
            @object,
            datetime
        }

        public enum FixedPositionType
        {
            left,
            right
        }

        /// <summary>
        /// Each call builds a new array one longer; a null rule list starts out empty, so the first
        /// call yields a single rule.
        /// </summary>
        public void AddValidationRule(GridValidationRuleBase validationRule)
        {
            if (validationRules == null)
                validationRules = new GridValidationRuleBase[] { };

            // Rules keep the order in which they were added, such as range before numeric.
            validationRules = validationRules.Append(validationRule).ToArray();
        }

        /// <summary>
        /// Shows the column name in the debugger.
        /// </summary>
        private string GetDebuggerDisplay()
        {
            return name;
        }
    }
}
