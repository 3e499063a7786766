/*
 * Holds the option set for a data grid, with lowercase member names. The parameterless constructor
 * sets nothing, so nullable options stay null and heightMode falls back to auto, its first enum
 * value. The main constructor fills a fixed set of defaults and derives selection mode and row
 * focus from multiSelect. It builds columns from the edit object through ColumnBuilder and gives
 * lookup and boolean columns a select-box editor. keyExpr serves both as the row key and as the
 * column counted in the group summary.
 */
using System.Collections.Generic;
using Emby.Web.GenericEdit.Factory;

// ReSharper disable InconsistentNaming

namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridOptions {
        public GridOptions() { }

        /// <summary>
        /// Calls the empty constructor, then sets every default below; an object made with the
        /// parameterless constructor gets none of these values.
        /// </summary>
        public GridOptions(
            object editObject,
            string keyExpr,
            bool multiSelect,
            bool disableColumnChooser,
            bool showFilterRow,
            bool showHeaderFilter) : this() {
            this.noDataText = "No Data Available";
            this.keyExpr = keyExpr;
            this.heightMode = GridHeightMode.medium;
            this.allowColumnReordering = true;
            this.allowColumnResizing = true;
            this.focusStateEnabled = true;
            this.renderAsync = false;
            this.hoverStateEnabled = false;
            this.columnResizingMode = ColumnResizingMode.widget;
            this.showBorders = true;
            // filterSyncEnabled is a string, so it holds the text "true" rather than a bool.
            this.filterSyncEnabled = "true";
            this.columnAutoWidth = true;

            // With disableColumnChooser false, a chooser object is created with enabled false and
            // height 500; with it true, columnChooser stays null.
            if (!disableColumnChooser)
            {
                this.columnChooser = new GridColumnChooser
                {
                    enabled = false,
                    height = 500
                };
            }

            this.sorting = new GridSorting {
                mode = GridSorting.GridSortingMode.multiple,
                showSortIndexes = true
            };

            this.filterRow = new GridFilterRow {
                visible = showFilterRow
            };

            // Paging is turned off, with pageSize set to 10000 alongside it.
            this.paging = new GridPaging {
                enabled = false,
                pageSize = 10000
            };

            // Scrolling and row rendering both use the virtual mode, with the scrollbar always
            // shown and preloading off.
            this.scrolling = new GridScrolling() {
                scrollByContent = true,
                scrollByThumb = true,
                showScrollbar = GridScrolling.ShowScrollbarMode.always,
                columnRenderingMode = GridScrolling.ColumnRenderingMode.standard,
                mode = GridScrolling.ScrollingMode.@virtual,
                rowRenderingMode = GridScrolling.RowRenderingMode.@virtual,
                preloadEnabled = false
            };

            // multiSelect true gives multiple selection and false gives single; multiSelect false
            // also turns focusedRowEnabled on in the next step, so row focus exists only in single
            // selection.
            this.selection = new GridSelection() {
                mode = multiSelect ? GridSelection.SelectionMode.multiple : GridSelection.SelectionMode.single
            };

            this.focusedRowEnabled = !multiSelect;

            var options = new EditorBuildOptions {IncludeReadOnly = true};
            this.columns = ColumnBuilder.CreateColumns(editObject, options);
            // Each column with a lookup data source, or else of boolean type, gets a select box
            // with search off that applies a value at once. A boolean column with a lookup takes
            // the first branch and gets the same options. Other columns keep whatever
            // editorOptions ColumnBuilder gave them.
            foreach(var column in this.columns) {
                if (column.lookup?.dataSource != null) {
                    column.editorOptions = new SelectBoxOptions {
                        searchEnabled = false,
                        applyValueMode = SelectBoxOptions.ApplyValueModes.instantly
                    };
                }

                else if (column.dataType == GridColumn.ColumnDataType.boolean) {
                    column.editorOptions = new SelectBoxOptions {
                        searchEnabled = false,
                        applyValueMode = SelectBoxOptions.ApplyValueModes.instantly
                    };
                }
            }

            // Groups start collapsed and can be collapsed or expanded, with the context menu
            // enabled.
            this.grouping = new GridGrouping() {
                allowCollapsing = true,
                contextMenuEnabled = true,
                autoExpandAll = false
            };

            // One group summary item counts rows per group by the keyExpr column; if keyExpr is
            // null the item has no column.
            this.summary = new GridSummary() {
                groupItems = new List<GridSummaryGroupItem>() {
                    new GridSummaryGroupItem() {
                        summaryType = GridSummaryGroupItem.SummaryType.count,
                        column = keyExpr // assume this is a unique column value you can use as the count
                    }
                }
            };

            // Header filter visibility follows showHeaderFilter, while export is always enabled,
            // including export of selected rows.
            this.headerFilter = new GridHeaderFiler {visible = showHeaderFilter};
            this.export = new GridExport {
                enabled = true,
                allowExportSelectedData = true
            };
        }

        public bool? allowMultiRowUpdating { get; set; }

        /// <summary>
        /// heightMode is not nullable, so it always has a value: medium from the main constructor,
        /// auto from the empty one.
        /// </summary>
        public enum GridHeightMode { auto, small, medium, large, fullHeight }
        public GridHeightMode heightMode { get; set; }
        public string dataSourceSortField { get; set; }
        public string filterRowCoverLabel { get; set; }

        // ReSharper disable once InconsistentNaming
        public string accessKey { get; set; }
        public bool? activeStateEnabled { get; set; }
        public bool? allowColumnReordering { get; set; } 
        public bool? allowColumnResizing { get; set; } 
        public bool? autoNavigateToFocusedRow { get; set; } 
        public bool? cacheEnabled { get; set; }
        public bool? cellHintEnabled { get; set; }
        public bool? columnAutoWidth { get; set; } 
        public GridColumnChooser columnChooser { get; set; }
        public GridColumnFixing columnFixing { get; set; }
        public bool? columnHidingEnabled { get; set; }
        public double? columnMinWidth { get; set; }

        /// <summary>
        /// Unlike heightMode, columnResizingMode is nullable; the main constructor sets it to
        /// widget.
        /// </summary>
        public enum ColumnResizingMode { nextColumn, widget }
        public ColumnResizingMode? columnResizingMode { get; set; }

        /// <summary>
        /// Filled by ColumnBuilder in the main constructor and then adjusted per column.
        /// </summary>
        public GridColumnList columns { get; set; }
        public double? columnWidth { get; set; }
        public object[] dataSource { get; set; }
        public string dateSerializationFormat { get; set; }
        public bool? disabled { get; set; }
        public GridEditing editing { get; set; }
        public bool? errorRowEnabled { get; set; }
        public GridExport export { get; set; }
        public object filterPanel { get; set; }
        public GridFilterRow filterRow { get; set; }
        public string filterSyncEnabled { get; set; }
        public object[] filterValue { get; set; }
        public int? focusedColumnIndex { get; set; }
        /// <summary>
        /// Set to the opposite of multiSelect by the main constructor.
        /// </summary>
        public bool? focusedRowEnabled { get; set; }
        public double? focusedRowIndex { get; set; }
        public object focusedRowKey { get; set; }
        public bool? focusStateEnabled { get; set; }
        public GridGrouping grouping { get; set; }
        public GridOnChangeCommand onChangeCommand { get; set; }
        public object groupPanel { get; set; }
        public GridHeaderFiler headerFilter { get; set; }
        public bool? highlightChanges { get; set; }
        public string hint { get; set; }
        public bool? hoverStateEnabled { get; set; }
        public object keyboardNavigation { get; set; }
        /// <summary>
        /// Row key field; the group count summary also uses it as its column.
        /// </summary>
        public string keyExpr { get; set; }
        public object loadPanel { get; set; }
        public GridMasterDetail masterDetail { get; set; }
        /// <summary>
        /// The main constructor sets this to the fixed text No Data Available.
        /// </summary>
        public string noDataText { get; set; }
        public object pager { get; set; }
        public GridPaging paging { get; set; }
        public object remoteOperations { get; set; }
        public bool? renderAsync { get; set; }
        public bool? repaintChangesOnly { get; set; }
        public bool? rowAlternationEnabled { get; set; }
        public GridRowDragging rowDragging { get; set; }
        public object rowTemplate { get; set; }
        public GridScrolling scrolling { get; set; }
        public object searchPanel { get; set; }
        public object[] selectedRowKeys { get; set; }
        public GridSelection selection { get; set; }
        public object[] selectionFilter { get; set; }
        public bool? showBorders { get; set; }
        public bool? showColumnHeaders { get; set; }
        public bool? showColumnLines { get; set; }
        public bool? showRowLines { get; set; }
        public object[] sortByGroupSummaryInfo { get; set; }
        public GridSorting sorting { get; set; }
        public object stateStoring { get; set; }
        public GridSummary summary { get; set; }
        public double? tabIndex { get; set; }
        public bool? twoWayBindingEnabled { get; set; }
        public bool? visible { get; set; }
        public bool? wordWrapEnabled { get; set; }
    }
}
