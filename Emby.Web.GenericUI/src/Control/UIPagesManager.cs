/*
 * Keeps a registry of page controller hosts keyed by page id, and sends page requests and commands
 * to the host registered for a given id. Plugins add controllers through
 * RegisterPluginPageControllers or RegisterPageController. Each successful add rebuilds the tab
 * groups from the plugin hosts, and AddTabPageInformation later attaches the group that holds a
 * view's page id to that view. The controller map is a concurrent dictionary, while the tab list
 * is swapped whole under lockObj and read under the same lock. Dispose removes and disposes hosts
 * one at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Control.PageHosts;
using Emby.Web.GenericUI.Model;
using Emby.Web.GenericUI.Model.Interfaces;
using MediaBrowser.Common;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Base;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Plugins.UI;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.System;

namespace Emby.Web.GenericUI.Control
{
    public class UIPagesManager : CommonBase, IUIPagesManager,
      IPluginUIPagesRegistrar, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Keyed by PageId. TryAdd makes a second host with the same id fail instead of replacing
        /// the first.
        /// </summary>
        private readonly ConcurrentDictionary<string, PageControllerHostBase> controllers;

        /// <summary>
        /// Replaced as a whole by UpdateTabPageInfo, never changed in place, and only read or
        /// swapped while holding lockObj.
        /// </summary>
        private List<UITabPageInfoList> tabPageInfos = new List<UITabPageInfoList>();

        private readonly object lockObj = new object();
        #endregion Private Fields

        #region Constructor(s)

        public UIPagesManager(ILogManager logManager, IServerApplicationHost appHost) : base(new ServiceRoot(logManager, appHost))
        {
            controllers = new ConcurrentDictionary<string, PageControllerHostBase>();
        }
        #endregion Constructor(s)

        #region UIPagesManager Members

        public Task<UIViewInfo> GetUIPage(IRequest request, string pageId, UserDto userDto)
            => GetControllerHost(pageId).GetUIView(request, userDto);

        public Task<UIViewInfo> RunUICommand(string pageId, string requestItemId, string requestCommandId, string requestData, UserDto authUser)
            => GetControllerHost(pageId).RunCommand(requestItemId, requestCommandId, requestData, authUser);
        #endregion UIPagesManager Members

        #region IPluginUIPagesRegistrar Members

        public bool RegisterPageController(PageControllerHostBase controllerHost)
        {
            // On a duplicate id the existing host is kept, a warning is logged, false is returned
            // and the tab groups are not rebuilt.
            if (!controllers.TryAdd(controllerHost.PageId, controllerHost))
            {
                LogWarning("Unable to add UI page controller with ID {0}, a controller with the same ID has already been added!", controllerHost.PageId, null, null, null, null, null, nameof(RegisterPageController));
                return false;
            }
            // Rebuilt after every add. While RegisterPluginPageControllers runs, a main page is
            // added before its tabs, so the groups are complete only after the last tab is
            // registered.
            UpdateTabPageInfo();
            return true;
        }

        private void UpdateTabPageInfo()
        {
            List<UITabPageInfoList> tabPages = new List<UITabPageInfoList>();
            // Works on a snapshot of the plugin hosts, so later tab lookups search this list
            // rather than the live dictionary.
            var pluginRegistrations = controllers.Values.ToList().OfType<PluginPageControllerHost>().Select(e => e.GetRegistration()).ToList();
            foreach (var pluginRego in pluginRegistrations)
            {
                // Only plugin controllers that expose a non-null tab list start a group.
                if (pluginRego.PluginUIPageController is IHasTabbedUIPages tuiPage && tuiPage.TabPageControllers != null)
                {
                    UITabPageInfoList tabPageInfo = new UITabPageInfoList();
                    // The main page is index 0 with its own Href. Each registered tab takes the
                    // next index and the Href "/" + main Href, so a main page with two registered
                    // tabs gives indices 0, 1 and 2.
                    var mainTabInfo = new UITabPageInfo(pluginRego, 0, pluginRego.Href);
                    tabPageInfo.Add(mainTabInfo);
                    foreach (IPluginUIPageController page in tuiPage.TabPageControllers)
                    {
                        // Tab controllers that have no registered host are skipped, so the indices
                        // stay contiguous.
                        var itemRego = pluginRegistrations.Find(e => e.PluginUIPageController == page);
                        if (itemRego != null)
                        {
                            var tabInfo = new UITabPageInfo(itemRego, tabPageInfo.Count, $"/{pluginRego.Href}");
                            tabPageInfo.Add(tabInfo);
                        }
                    }
                    // A group holding only the main entry, because none of its tabs was
                    // registered, is dropped.
                    if (tabPageInfo.Count > 1)
                        tabPages.Add(tabPageInfo);
                }
            }
            lock (lockObj)
            {
                tabPageInfos = tabPages;
            }
        }

        public void RegisterPluginPageControllers(IPlugin[] plugins)
        {
            foreach (var plugin in plugins)
            {
                // Plugins that do not implement IHasUIPages are skipped.
                if (plugin is IHasUIPages hasUIPages)
                {
                    foreach (var controller in hasUIPages.UIPageControllers)
                    {
                        // The bool result is ignored; a duplicate id only produces the warning
                        // logged by the host overload.
                        RegisterPageController(plugin, controller);
                        if (controller is IHasTabbedUIPages tabPages)
                        {
                            foreach (var tabPage in tabPages.TabPageControllers)
                            {
                                RegisterPageController(plugin, tabPage);
                            }
                        }
                    }
                }
            }
        }

        public void AddTabPageInformation(UIViewInfo uiViewInfo)
        {
            UITabPageInfoList tabPageInfos;
            lock (lockObj)
            {
                // Takes the first group that contains the page id, whether as main page or as a
                // tab. If the id is in more than one group, the earliest group wins.
                tabPageInfos = this.tabPageInfos.FirstOrDefault(e => e.Any(e1 => e1.PageId == uiViewInfo.PageId));
            }
            // When no group matches, any TabPageInfos already on the view are left unchanged.
            if (tabPageInfos != null)
            {
                uiViewInfo.TabPageInfos = tabPageInfos;
            }
        }
        public bool RegisterPageController(IPlugin plugin, IPluginUIPageController pluginUIPageController)
        {
            // Wraps the plugin controller in a host that shares this manager's ServiceRoot.
            var customControllerHost = new PluginPageControllerHost(ServiceRoot, plugin, pluginUIPageController);
            return RegisterPageController(customControllerHost);
        }

        public IList<IPluginUIPageRegistration> GetPluginUIPageRegistrations()
        {
            // Reads the concurrent dictionary without lockObj; the result lists the plugin hosts
            // present at the time of the call.
            return controllers.Values.OfType<PluginPageControllerHost>().Select(e => e.GetRegistration()).ToList();
        }

        #endregion IPluginUIPagesRegistrar Members

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // Re-reads the first key after each removal instead of enumerating the keys, so
                // entries added or removed meanwhile do not break the loop. TryRemove makes sure
                // each host is disposed by only one caller.
                var key = controllers.Keys.FirstOrDefault();
                while (key != null)
                {
                    if (controllers.TryRemove(key, out PageControllerHostBase controllerHost))
                    {
                        controllerHost.Dispose();
                    }
                    key = controllers.Keys.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // An exception from any host ends the loop and is logged instead of being thrown.
                LogException(ex, null, null, null, null, null, null, null, nameof(Dispose));
            }
        }
        #endregion IDisposable Members

        #region Private Members
        private PageControllerHostBase GetControllerHost(string pageId)
        {
            // GetUIPage and RunUICommand both resolve hosts here, so an unknown id raises the
            // exception built by GetEx.
            if (controllers.TryGetValue(pageId, out PageControllerHostBase controllerHost)) return controllerHost;
            throw GetEx("Unable to find the specified target page (ID: {0})", pageId, null, null, null, null, null, nameof(GetControllerHost));
        }
        #endregion Private Members
    }
}
