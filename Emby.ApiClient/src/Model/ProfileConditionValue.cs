namespace Emby.ApiClient.Model
{
    /// <summary>
    /// The stream property a profile condition tests.
    /// </summary>
    public enum ProfileConditionValue
    {
        Width,
        Height,
        VideoBitrate,
        VideoFramerate
    }
}
