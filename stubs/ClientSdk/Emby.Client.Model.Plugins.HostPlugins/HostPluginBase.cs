// Stand-in for the client app: the base of a host plug-in (its identity, script object, files and routes).
using System.Collections.Generic;
using System.Resources;
using System.Threading.Tasks;
using Emby.Client.Model.Interop.JS;
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Plugins.Info;
using Emby.Client.Model.Services;

namespace Emby.Client.Model.Plugins.HostPlugins
{
    public abstract class HostPluginBase : CommonBase
    {
        protected HostPluginBase(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        public JsHostObjectBase HostObject { get; set; }

        public abstract string Name { get; }

        public abstract string Id { get; }

        public virtual string PluginFolder => Id;

        public abstract PluginTypes Type { get; }

        public virtual bool SupportsAnonymous => false;

        public virtual ResourceManager StringResourceManager => null;

        protected virtual List<PluginFileInfo> PluginFilesInt => new List<PluginFileInfo>();

        public IReadOnlyList<PluginFileInfo> PluginFiles => PluginFilesInt;

        public virtual IList<RouteInfo> GetRoutes()
        {
            return new List<RouteInfo>();
        }

        public virtual Task OnAppReady()
        {
            return Task.CompletedTask;
        }
    }
}
