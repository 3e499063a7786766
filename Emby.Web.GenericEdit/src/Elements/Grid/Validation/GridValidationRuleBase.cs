/*
 * Defines the rule kinds and the shared base for grid validation rules: each subclass fixes type,
 * while message and ignoreEmptyValue stay optional.
 */
namespace Emby.Web.GenericEdit.Elements.Grid.Validation {
    public enum ValidationRuleType {
        async,
        required,
        numeric,
        range,
        stringLength,
        custom,
        compare,
        pattern,
        email
    }

    public abstract class GridValidationRuleBase {
        public abstract ValidationRuleType type { get; }

        public string message { get; set; }
        public bool? ignoreEmptyValue { get; set; }
    }
}
