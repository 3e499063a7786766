/*
 * Texts for the group and ungroup commands and for the group-continued and group-continues
 * messages.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridGroupingTexts
    {
        public string groupByThisColumn { get; set; }
        public string groupContinuedMessage { get; set; }
        public string groupContinuesMessage { get; set; }
        public string ungroup { get; set; }
        public string ungroupAll { get; set; }
    }
}
