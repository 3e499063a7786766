namespace Emby.ApiClient.Model
{
    /// <summary>
    /// A request body (or result) of a route of the server core that no part of this program serves; no member is set here.
    /// </summary>
    public class ApiSetChannelDisabled
    {
    }
}
