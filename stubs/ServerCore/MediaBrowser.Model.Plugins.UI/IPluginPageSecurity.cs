// Stand-in for the server core: a page controller that checks who may see a view.
using System.Threading.Tasks;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Plugins.UI.Views;

namespace MediaBrowser.Model.Plugins.UI
{
    public interface IPluginPageSecurity
    {
        Task CheckIsUserAuthorised(UserDto user, IPluginUIView view);
    }
}
