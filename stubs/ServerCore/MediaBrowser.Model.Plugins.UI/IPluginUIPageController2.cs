// Stand-in for the server core: a page controller that builds its first view from the request.
using System.Threading.Tasks;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.Services;

namespace MediaBrowser.Model.Plugins.UI
{
    public interface IPluginUIPageController2 : IPluginUIPageController
    {
        Task<IPluginUIView> CreateDefaultPageView(IRequest request);
    }
}
