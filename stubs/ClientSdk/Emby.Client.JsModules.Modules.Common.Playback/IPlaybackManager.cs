// Stand-in for the client app: the web app's playback manager module, as the app binds it.
using System.Threading.Tasks;
using Emby.ApiClient.Model;

namespace Emby.Client.JsModules.Modules.Common.Playback
{
    public interface IPlaybackManager
    {
        Task<T> GetSubtitleUrl<T>(MediaStream subtitleStream, string serverId);
    }
}
