/*
 * Summary settings; the main GridOptions constructor adds one group item that counts by keyExpr.
 */
using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridSummary {
        public List<GridSummaryGroupItem> groupItems { get; set; }
        public bool? recalculateWhileEditing { get; set; }
        public bool? skipEmptyValues { get; set; }
    }
}
