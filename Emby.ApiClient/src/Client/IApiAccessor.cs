namespace Emby.ApiClient.Client
{
    /// <summary>
    /// Implemented by every *ServiceApi class.
    /// </summary>
    public interface IApiAccessor
    {
        string GetBasePath();
    }
}
