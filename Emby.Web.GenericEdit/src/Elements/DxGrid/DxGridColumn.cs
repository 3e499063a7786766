/*
 * Holds the settings of one grid column as nullable properties, so any option left unset stays
 * null. DxColumnBuilder fills a subset of them from a property's metadata. Validation rules are
 * collected through AddValidationRule, which grows the array by one entry per call, in call order.
 * Nested columns, buttons, lookup and format point to sibling option classes, and the enums list
 * the allowed values for alignment, data type, fixed position and header filter type.
 */
using System.Diagnostics;
using System.Linq;
using Emby.Web.GenericEdit.Elements.DxGrid.Validation;

namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    /// <summary>
    /// The debugger shows the column by its name, without quotes.
    /// </summary>
    [DebuggerDisplay("{" + nameof(GetDebuggerDisplay) + "(),nq}")]
    public class DxGridColumn
    {
        public Alignment? alignment { get; set; }
        public bool? allowEditing { get; set; }
        public bool? allowExporting { get; set; }
        public bool? allowFiltering { get; set; }
        public bool? allowFixing { get; set; }
        public bool? allowGrouping { get; set; }
        public bool? allowHeaderFiltering { get; set; }

        public bool? allowHiding { get; set; }
        public bool? allowReordering { get; set; }
        public bool? allowResizing { get; set; }
        public bool? allowSearch { get; set; }
        public bool? allowSorting { get; set; }
        public bool? autoExpandGroup { get; set; }
        public DxGridButton[] buttons { get; set; }
        public string caption { get; set; }
        public string cellTemplate { get; set; }
        public DxGridColumn[] columns { get; set; }
        public string cssClass { get; set; }
        public string dataField { get; set; }
        public ColumnDataType? dataType { get; set; }
        public string editCellTemplate { get; set; }
        /// <summary>
        /// Held as an untyped object; DxColumnBuilder assigns an anonymous object here for TimeSpan
        /// columns.
        /// </summary>
        public object editorOptions { get; set; }
        public bool? encodeHtml { get; set; }
        public string falseText { get; set; }
        public string[] filterOperations { get; set; }
        public HeaderFilterType? filterType { get; set; }
        public object filterValue { get; set; }
        public object[] filterValues { get; set; }
        /// <summary>
        /// The @ escapes the C# keyword, so the property's name is fixed.
        /// </summary>
        public bool? @fixed { get; set; }
        public FixedPositionType? fixedPosition { get; set; }
        public DxGridColumnFormat format { get; set; }
        public string groupCellTemplate { get; set; }
        public double? groupIndex { get; set; }
        public string headerCellTemplate { get; set; }
        public object headerFilter { get; set; }
        public double? hidingPriority { get; set; }
        public bool? isBand { get; set; }
        public DxGridLookup lookup { get; set; }
        public int? minWidth { get; set; }
        public string name { get; set; }
        public double? ownerBand { get; set; }
        public bool? renderAsync { get; set; }
        public string selectedFilterOperation { get; set; }
        public bool? showEditorAlways { get; set; }
        public bool? showInColumnChooser { get; set; }
        public bool? showWhenGrouped { get; set; }
        public double? sortIndex { get; set; }
        public string sortOrder { get; set; }
        public string trueText { get; set; }
        public string type { get; set; }
        /// <summary>
        /// Null until the first AddValidationRule call. DxColumnBuilder resets it to null on
        /// columns whose allowEditing is false.
        /// </summary>
        public DxGridValidationRuleBase[] validationRules { get; set; }
        public bool? visible { get; set; }
        public int? visibleIndex { get; set; }
        public int? width { get; set; }
        public bool? isSecondaryGridDataSource { get; set; }
        public bool? headerFilterHideBlanksEntry { get; set; }
        /// <summary>
        /// Builds a new array with the rule appended, so each call allocates and an array read
        /// earlier does not see the new rule. Duplicate rules are not checked.
        /// </summary>
        public void AddValidationRule(DxGridValidationRuleBase validationRule)
        {
            if (validationRules == null) validationRules = new DxGridValidationRuleBase[0];
            validationRules = ((DxGridValidationRuleBase[])validationRules).Append(validationRule).ToArray();
        }

        string GetDebuggerDisplay() => name;
        public enum Alignment
        {
            left,
            right,
            center
        }

        /// <summary>
        /// string and object carry @ only because they are C# keywords.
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

        public enum HeaderFilterType
        {
            include,
            exclude
        }

    }
}
