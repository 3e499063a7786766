namespace Emby.Web.GenericEdit.Elements.DxGrid.Validation
{
    /// <summary>
    /// Member names match the client rule type strings, as in the older grid's ValidationRuleType.
    /// </summary>
    public enum DxValidationRuleType
    {
        required,
        numeric,
        range,
        stringLength,
        email,
    }
}
