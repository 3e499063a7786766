// Stand-in for the client app: the web app's router module, as the app binds it.
using System.Threading.Tasks;

namespace Emby.Client.JsModules.Modules
{
    public interface IAppRouter
    {
        Task<T> ShowVideoOsd<T>(object options);
    }
}
