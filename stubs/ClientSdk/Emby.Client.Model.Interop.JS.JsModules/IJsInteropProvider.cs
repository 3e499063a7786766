// Stand-in for the client app: its bridge to the script modules of the web app it hosts.
using System.Threading.Tasks;

namespace Emby.Client.Model.Interop.JS.JsModules
{
    public interface IJsInteropProvider
    {
        Task<T> Require<T>();
    }
}
