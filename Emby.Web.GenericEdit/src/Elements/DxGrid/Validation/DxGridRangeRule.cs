/*
 * A range validation rule with optional double bounds; its type is fixed to range.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    public class DxGridRangeRule : DxGridValidationRuleBase
    {
        public override DxValidationRuleType type => DxValidationRuleType.range;
        public double? max { get; set; }
        public double? min { get; set; }
    }
}
