// Stand-in for the server core: a plug-in's controller of one page.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Plugins.UI.Views;

namespace MediaBrowser.Model.Plugins.UI
{
    public interface IPluginUIPageController
    {
        PluginPageInfo PageInfo { get; }

        Task Initialize(CancellationToken token);

        Task<IPluginUIView> CreateDefaultPageView();
    }
}
