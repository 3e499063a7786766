/*
 * A grid validation rule whose type is fixed to numeric.
 */
namespace Emby.Web.GenericEdit.Elements.Grid.Validation {
    public class GridNumericRule : GridValidationRuleBase {
        public override ValidationRuleType type => ValidationRuleType.numeric;
    }
}
