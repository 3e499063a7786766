/*
 * Connects one plugin's page controller to the generic page host. The controller supplies the
 * initialization and the default view and may add its own authorization check, while the plugin id
 * plus the page name form the page id.
 */
using System.Threading;
using System.Threading.Tasks;
using Emby.Web.GenericUI.Model;
using Emby.Web.GenericUI.Model.Interfaces;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Plugins.UI;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.System;

namespace Emby.Web.GenericUI.Control.PageHosts
{
    internal class PluginPageControllerHost : PageControllerHostBase
    {
        private readonly IPlugin plugin;
        private readonly IPluginUIPageController pluginUIPageController;

        public PluginPageControllerHost(IServiceRoot serviceRoot, IPlugin plugin, IPluginUIPageController controller)
            : base(serviceRoot, BuildPageId(plugin, controller))
        {
            this.plugin = plugin;
            pluginUIPageController = controller;
        }

        public IPluginUIPageController PluginUIPageController => pluginUIPageController;

        public IPlugin Plugin => plugin;

        public IPluginUIPageRegistration GetRegistration() => new PluginUIPageRegistration(Plugin, PageId, PluginUIPageController);

        protected override Task InitializeCore(CancellationToken token)
        {
            return pluginUIPageController.Initialize(token);
        }

        protected override async Task<IUIView> CreateDefaultPageView(IRequest request)
        {
            switch (pluginUIPageController)
            {
                // Controllers that implement IPluginUIPageController2 get the request when
                // building the default view, and others use the parameterless call. Either result
                // is wrapped with no original or previous view.
                case IPluginUIPageController2 p2:
                {
                    var view = await p2.CreateDefaultPageView(request).ConfigureAwait(false);
                    return GetOrCreatePageHost(view, null, null);
                }

                default:
                {
                    var view = await pluginUIPageController.CreateDefaultPageView().ConfigureAwait(false);
                    return GetOrCreatePageHost(view, null, null);
                }
            }
        }
        
        protected override Task CheckUserAuthorization(IUIView newUIView, UserDto user)
        {
            // Authorization is handed to the controller only when it implements
            // IPluginPageSecurity and the host wraps a plugin view. Otherwise the base check
            // applies, and it does nothing.
            if (pluginUIPageController is IPluginPageSecurity ps && newUIView.PluginUIView != null)
                return ps.CheckIsUserAuthorised(user, newUIView.PluginUIView);

            return base.CheckUserAuthorization(newUIView, user);
        }

        private static string BuildPageId(IPlugin plugin, IPluginUIPageController controller)
        {
            // Takes the first six of the 32 hex digits of the plugin id, for example
            // "3fa85f:Settings" for a page named Settings.
            return $"{plugin.Id.ToString("N").Substring(0, 6)}:{controller.PageInfo.Name}";
        }
    }
}
