// Stand-in for the client app: the web app's API client module that builds image URLs, as the app binds it.
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Model;

namespace Emby.Client.JsModules.Modules.EmbyApiclient
{
    public interface IUrlProvider
    {
        Task<T> GetImageUrl<T>(BaseItemDto item, ImageOptions options);

        Task<T> GetSeriesImageUrl<T>(BaseItemDto item, ImageOptions options);
    }
}
