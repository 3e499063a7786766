/*
 * Holds the option set for a data grid and, through its main constructor, fills in the defaults
 * for a grid bound to one object type. The constructor derives the columns from editObject through
 * DxColumnBuilder, then attaches select box editors to lookup and boolean columns, and sets
 * selection, focus and the group summary from its arguments. Nullable and object-typed properties
 * stay null unless set, so only the options assigned here or by the caller carry values.
 */
using System.Collections.Generic;
using Emby.Web.GenericEdit.Factory;

namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridOptions
    {
        /// <summary>
        /// Leaves every property at its default: references and nullable values are null, and
        /// heightMode is auto, the first enum value.
        /// </summary>
        public DxGridOptions()
        {
        }

        public DxGridOptions(object editObject, string keyExpr, bool multiSelect, bool disableColumnChooser, bool showFilterRow, bool showHeaderFilter)
        {
            noDataText = Properties.Resources.GridOptions_GridOptions_No_Data_Available;
            // keyExpr names the key field, and the group summary below counts by the same column.
            this.keyExpr = keyExpr;

            // Medium height, column reordering and resizing, focus state and column auto width are
            // on; async rendering and hover state are off.
            heightMode = GridHeightMode.medium;
            allowColumnReordering = true;
            allowColumnResizing = true;
            focusStateEnabled = true;
            renderAsync = false;
            hoverStateEnabled = false;
            columnResizingMode = DxGridOptions.ColumnResizingMode.widget;
            showBorders = true;
            // Set as the string "true" because the property is typed as string.
            filterSyncEnabled = "true";
            columnAutoWidth = true;

            // When disableColumnChooser is true the chooser stays null; otherwise it is created
            // with enabled false and a height of 500.
            if (!disableColumnChooser)
            {
                columnChooser = new DxGridColumnChooser
                {
                    enabled = false,
                    height = 500,
                };
            }

            // Sorting by several columns at once, with sort index numbers shown.
            sorting = new DxGridSorting
            {
                mode = DxGridSorting.GridSortingMode.multiple,
                showSortIndexes = true,
            };

            // The filter row, and further down the header filter, are shown only when their flags
            // are set.
            filterRow = new DxGridFilterRow
            {
                visible = showFilterRow,
            };

            // Paging is turned off, though pageSize is still set to 10000.
            paging = new DxGridPaging
            {
                enabled = false,
                pageSize = 10000,
            };

            // Virtual scrolling and virtual row rendering, an always-visible scrollbar and no
            // preloading.
            scrolling = new DxGridScrolling
            {
                scrollByContent = true,
                scrollByThumb = true,
                showScrollbar = DxGridScrolling.ShowScrollbarMode.always,
                columnRenderingMode = DxGridScrolling.ColumnRenderingMode.standard,
                mode = DxGridScrolling.ScrollingMode.@virtual,
                rowRenderingMode = DxGridScrolling.RowRenderingMode.@virtual,
                preloadEnabled = false
            };

            // When multiSelect is true, selection is multiple and focusedRowEnabled is false; when
            // it is false, selection is single and focusedRowEnabled is true.
            selection = new DxGridSelection
            {
                mode = multiSelect ? DxGridSelection.SelectionMode.multiple : DxGridSelection.SelectionMode.single,
            };

            focusedRowEnabled = !multiSelect;

            // The column list depends entirely on editObject and these options; this constructor
            // then edits each built column in place.
            var options = new EditorBuildOptions { IncludeReadOnly = true };
            columns = DxColumnBuilder.CreateColumns(editObject, options);
            foreach (DxGridColumn col in columns)
            {
                // A column with a lookup data source gets a select box without search that applies
                // its value at once.
                if (col.lookup?.dataSource != null)
                {
                    col.editorOptions = new DxSelectBoxOptions
                    {
                        searchEnabled = false,
                        applyValueMode = DxSelectBoxOptions.ApplyValueModes.instantly,
                    };
                }

                // Boolean columns get the same select box settings; a boolean column that also has
                // a lookup ends up with a second, identical instance.
                if (col.dataType == DxGridColumn.ColumnDataType.boolean)
                {
                    col.editorOptions = new DxSelectBoxOptions
                    {
                        searchEnabled = false,
                        applyValueMode = DxSelectBoxOptions.ApplyValueModes.instantly,
                    };
                }
            }

            // Collapsing and the context menu are allowed, and groups are not auto-expanded.
            grouping = new DxGridGrouping
            {
                allowCollapsing = true,
                contextMenuEnabled = true,
                autoExpandAll = false,
            };

            summary = new DxGridSummary
            {
                groupItems = new List<DxGridSummaryGroupItem>
                {
                    new DxGridSummaryGroupItem
                    {
                        // Each group gets one count summary over the keyExpr column.
                        summaryType = DxGridSummaryGroupItem.SummaryType.count,
                        column = keyExpr
                    }
                }
            };

            headerFilter = new DxGridHeaderFilter
            {
                visible = showHeaderFilter
            };

            // Export is on, including export of only the selected rows.
            export = new DxGridExport
            {
                enabled = true,
                allowExportSelectedData = true,
            };
        }

        /// <summary>
        /// The properties below keep their lowercase names as they stand, and use nullable types so
        /// that an unset option stays null.
        /// </summary>
        public bool? allowMultiRowUpdating { get; set; }
        public GridHeightMode heightMode { get; set; }
        public string dataSourceSortField { get; set; }
        public string filterRowCoverLabel { get; set; }
        public string accessKey { get; set; }
        public bool? activeStateEnabled { get; set; }
        public bool? allowColumnReordering { get; set; }
        public bool? allowColumnResizing { get; set; }
        public bool? autoNavigateToFocusedRow { get; set; }
        public bool? cacheEnabled { get; set; }
        public bool? cellHintEnabled { get; set; }
        public bool? columnAutoWidth { get; set; }
        public DxGridColumnChooser columnChooser { get; set; }
        public DxGridColumnFixing columnFixing { get; set; }
        public bool? columnHidingEnabled { get; set; }
        public double? columnMinWidth { get; set; }
        public ColumnResizingMode? columnResizingMode { get; set; }
        public DxGridColumnList columns { get; set; }
        public double? columnWidth { get; set; }
        public object[] dataSource { get; set; }
        public string dateSerializationFormat { get; set; }
        public bool? disabled { get; set; }
        public DxGridEditing editing { get; set; }
        public bool? errorRowEnabled { get; set; }
        public DxGridExport export { get; set; }
        public DxGridFilterPanel filterPanel { get; set; }
        public DxGridFilterRow filterRow { get; set; }
        public string filterSyncEnabled { get; set; }
        public object[] filterValue { get; set; }
        public int? focusedColumnIndex { get; set; }
        public bool? focusedRowEnabled { get; set; }
        public double? focusedRowIndex { get; set; }
        public object focusedRowKey { get; set; }
        public bool? focusStateEnabled { get; set; }
        public DxGridGrouping grouping { get; set; }
        public DxGridOnChangeCommand onChangeCommand { get; set; }
        public object groupPanel { get; set; }
        public DxGridHeaderFilter headerFilter { get; set; }
        public bool? highlightChanges { get; set; }
        public string hint { get; set; }
        public bool? hoverStateEnabled { get; set; }
        public object keyboardNavigation { get; set; }
        public string keyExpr { get; set; }
        public object loadPanel { get; set; }
        public DxGridMasterDetail masterDetail { get; set; }
        public string noDataText { get; set; }
        public object pager { get; set; }
        public DxGridPaging paging { get; set; }
        public object remoteOperations { get; set; }
        public bool? renderAsync { get; set; }
        public bool? repaintChangesOnly { get; set; }
        public bool? rowAlternationEnabled { get; set; }
        public DxGridRowDragging rowDragging { get; set; }
        public object rowTemplate { get; set; }
        public DxGridScrolling scrolling { get; set; }
        public object searchPanel { get; set; }
        public object[] selectedRowKeys { get; set; }
        public DxGridSelection selection { get; set; }
        public object[] selectionFilter { get; set; }
        public bool? showBorders { get; set; }
        public bool? showColumnHeaders { get; set; }
        public bool? showColumnLines { get; set; }
        public bool? showRowLines { get; set; }
        public object[] sortByGroupSummaryInfo { get; set; }
        public DxGridSorting sorting { get; set; }
        public object stateStoring { get; set; }
        public DxGridSummary summary { get; set; }
        public double? tabIndex { get; set; }
        public bool? twoWayBindingEnabled { get; set; }
        public bool? visible { get; set; }
        public bool? wordWrapEnabled { get; set; }
        public bool? syncLookupFilterValues { get; set; }

        /// <summary>
        /// Height presets for heightMode; auto, as the first member, is the default value.
        /// </summary>
        public enum GridHeightMode
        {
            auto,
            small,
            medium,
            large,
            fullHeight,
        }

        /// <summary>
        /// Resizing modes for columnResizingMode; the constructor picks widget.
        /// </summary>
        public enum ColumnResizingMode
        {
            nextColumn,
            widget
        }
    }

}
