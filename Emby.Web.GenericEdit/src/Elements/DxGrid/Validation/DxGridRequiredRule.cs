/*
 * A required-value rule with an optional trim flag; its type is fixed to required.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    public class DxGridRequiredRule : DxGridValidationRuleBase
    {
        public override DxValidationRuleType type => DxValidationRuleType.required;
        public bool? trim { get; set; }
    }
}
