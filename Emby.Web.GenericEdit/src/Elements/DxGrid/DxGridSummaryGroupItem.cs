/*
 * Describes one group summary: the column it covers, its aggregate type, and how it is shown and
 * formatted.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridSummaryGroupItem
    {
        public bool? alignByColumn { get; set; }
        public string column { get; set; }
        public string displayFormat { get; set; }
        public string name { get; set; }
        public bool? showInColumn { get; set; }
        public bool? showInGroupFooter { get; set; }
        public bool? skipEmptyValues { get; set; }
        public SummaryType? summaryType { get; set; }
        public string valueFormat { get; set; }

        /// <summary>
        /// Aggregate kinds for summaryType; DxGridOptions uses count.
        /// </summary>
        public enum SummaryType
        {
            avg,
            count,
            custom,
            max,
            min,
            sum,
        }
    }
}
