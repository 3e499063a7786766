// ReSharper disable InconsistentNaming

namespace Emby.Web.GenericEdit.Elements.Grid {
    /// <summary>
    /// One summary entry; every member is nullable, so unset ones stay null.
    /// </summary>
    public class GridSummaryGroupItem {
        public enum SummaryType { avg, count, custom, max, min, sum }
        public bool? alignByColumn { get; set; }
        public string column { get; set; }
        public string displayFormat { get; set; }
        public string name { get; set; }
        public bool? showInColumn { get; set; }
        public bool? showInGroupFooter { get; set; }
        public bool? skipEmptyValues { get; set; }
        public string valueFormat { get; set; }
        /// <summary>
        /// The enum above supplies the kinds; GridOptions uses count with column set to its
        /// keyExpr.
        /// </summary>
        public SummaryType? summaryType { get; set; }

    }
}
