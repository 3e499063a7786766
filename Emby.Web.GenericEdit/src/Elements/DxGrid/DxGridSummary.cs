/*
 * Holds summary options; DxGridOptions fills groupItems with a single count over keyExpr.
 */
using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridSummary
    {
        public List<DxGridSummaryGroupItem> groupItems { get; set; }
        public bool? recalculateWhileEditing { get; set; }
        public bool? skipEmptyValues { get; set; }
    }
}
