namespace Emby.ApiClient.Model
{
    /// <summary>
    /// One test of a codec profile, such as VideoBitrate LessThanEqual 20000000.
    /// </summary>
    public class ProfileCondition
    {
        public ProfileConditionType Condition { get; set; }

        public ProfileConditionValue Property { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// A condition is required unless the caller says otherwise.
        /// </summary>
        public bool IsRequired { get; set; } = true;
    }
}
