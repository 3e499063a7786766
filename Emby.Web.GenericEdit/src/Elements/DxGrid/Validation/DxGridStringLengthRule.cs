/*
 * A string length rule with optional integer bounds and a trim flag; its type is fixed to
 * stringLength.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    public class DxGridStringLengthRule : DxGridValidationRuleBase
    {
        public override DxValidationRuleType type => DxValidationRuleType.stringLength;
        public bool? trim { get; set; }
        public int? max { get; set; }
        public int? min { get; set; }
    }
}
