using System.Threading.Tasks;
using Emby.Web.GenericUI.Control.PageHosts;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Services;

namespace Emby.Web.GenericUI.Model.Interfaces
{
    /// <summary>
    /// Plugin generic user interface pages
    /// </summary>
    public interface IUIPagesManager
    {
        /// <summary>
        /// Gets the UI page.
        /// </summary>
        Task<UIViewInfo> GetUIPage(IRequest request, string pageId, UserDto userDto);

        /// <summary>
        /// Runs the new UI command.
        /// </summary>
        Task<UIViewInfo> RunUICommand(string pageId, string requestItemId, string requestCommandId,
            string requestData, UserDto authUser);

        /// <summary>
        /// Registers the page controller.
        /// </summary>
        /// <param name="controllerHost">The controller host.</param>
        /// <returns><c>true</c> does not allow to register another plugin with the same id, <c>false</c> one is already registered.</returns>
        bool RegisterPageController(PageControllerHostBase controllerHost);

        /// <summary>
        /// Registers the plugin page controllers.
        /// </summary>
        void RegisterPluginPageControllers(IPlugin[] plugins);

        /// <summary>
        /// Adds tab page information to the specified UI view information.
        /// </summary>
        /// <param name="uiViewInfo">The user interface view information.</param>
        void AddTabPageInformation(UIViewInfo uiViewInfo);
    }
}
