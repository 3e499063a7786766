/*
 * Describes one pivot field by its caption, source column, placement area, summary, data type and
 * sort settings, all held as plain strings.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridField
    {
        public string caption { get; set; }

        public string dataField { get; set; }

        public string area { get; set; }

        public string summaryType { get; set; }

        public string dataType { get; set; }

        public string sortBy { get; set; }

        public string sortOrder { get; set; }
    }
}
