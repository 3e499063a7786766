/*
 * Required-value validation rule with an optional trim flag; its type is fixed.
 */
namespace Emby.Web.GenericEdit.Elements.Grid.Validation {
    public class GridRequiredRule : GridValidationRuleBase {
        public override ValidationRuleType type => ValidationRuleType.required;
        public bool? trim { get; set; }
    }
}
