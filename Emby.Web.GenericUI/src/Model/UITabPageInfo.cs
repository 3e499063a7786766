/*
 * Holds one tab in a set of plugin page tabs: page id, display name, plugin id, link, navigation
 * key and position. It is built either from explicit values or from a page registration.
 */
using Emby.Web.GenericUI.Common;
using MediaBrowser.Controller.Plugins;
using System;
using System.Globalization;

namespace Emby.Web.GenericUI.Model
{
    public class UITabPageInfo 
    {
        public UITabPageInfo(string pageId, string displayName, string pluginId, string href, string navKey, int index)
        {
            PageId = pageId;
            DisplayName = displayName;
            PluginId = pluginId;
            Href = href;
            NavKey = navKey;
            Index = index;
        }

        public UITabPageInfo(IPluginUIPageRegistration registration, int index, string mainHref)
        {
            PageId = registration.PageId;
            DisplayName = registration.PageInfo.DisplayName;
            // The plugin GUID uses format "D", the 36-character hyphenated form, with the
            // invariant culture.
            PluginId = registration.Plugin.Id.ToString("D", CultureInfo.InvariantCulture);
            Href = registration.Href;
            // NavKey starts as the main page link passed in and can be reassigned later.
            NavKey = mainHref;
            Index = index;
        }


        public string PageId { get; }

        public string DisplayName { get; }

        public string PluginId { get; }

        public string Href { get; }

        public string NavKey { get; set; }

        public int Index { get; }
    }
}
