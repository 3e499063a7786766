/*
 * An email validation rule; its type is fixed to email.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    public class DxGridEmailRule : DxGridValidationRuleBase
    {
        public override DxValidationRuleType type => DxValidationRuleType.email;
    }
}
