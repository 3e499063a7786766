/*
 * A grid validation rule whose type is fixed to email.
 */
namespace Emby.Web.GenericEdit.Elements.Grid.Validation {
    public class GridEmailRule : GridValidationRuleBase {
        public override ValidationRuleType type => ValidationRuleType.email;
    }
}
