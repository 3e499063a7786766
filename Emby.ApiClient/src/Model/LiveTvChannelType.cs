namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Channel type filter of the live TV routes.
    /// </summary>
    public enum LiveTvChannelType
    {
        TV,
        Radio
    }
}
