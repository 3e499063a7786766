// Stand-in for the client app: the web app's user settings module, as the app binds it.
using System.Threading.Tasks;

namespace Emby.Client.JsModules.Modules.Common.UserSettings
{
    public interface IUserSettings
    {
        Task<T> GetSubtitleAppearanceSettings<T>(string key);
    }
}
