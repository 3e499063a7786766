/*
 * A numeric validation rule; its type is fixed to numeric.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    public class DxGridNumericRule : DxGridValidationRuleBase
    {
        public override DxValidationRuleType type => DxValidationRuleType.numeric;
    }
}
