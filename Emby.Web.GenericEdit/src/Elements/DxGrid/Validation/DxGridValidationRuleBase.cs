/*
 * Base for grid validation rules: each subclass fixes type, while message and ignoreEmptyValue are
 * shared.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    public abstract class DxGridValidationRuleBase
    {
        public abstract DxValidationRuleType type { get; }

        public string message { get; set; }
        public bool? ignoreEmptyValue { get; set; }
    }
}
