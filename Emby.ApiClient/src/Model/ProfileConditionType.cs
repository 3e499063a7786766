namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Comparison of a profile condition.
    /// </summary>
    public enum ProfileConditionType
    {
        Equals,
        NotEquals,
        LessThanEqual,
        GreaterThanEqual
    }
}
