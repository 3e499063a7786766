/*
 * Holds the replacement text for the grand total label.
 */
namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridTexts
    {
        public string grandTotal { get; set; }
    }
}
