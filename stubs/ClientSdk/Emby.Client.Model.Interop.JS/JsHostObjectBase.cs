// Stand-in for the client app: the base of a .NET object that the app shows to its script under ObjectName.
using System.Threading.Tasks;
using Emby.Client.Model.Interop.JS.JsModules;
using Emby.Client.Model.Services;

namespace Emby.Client.Model.Interop.JS
{
    public abstract class JsHostObjectBase : CommonBase
    {
        protected JsHostObjectBase(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        public abstract string ObjectName { get; }

        protected Task<T> Require<T>()
        {
            return GetService<IJsInteropProvider>().Require<T>();
        }
    }
}
