/*
 * Registers a client host plugin that serves a gamepad settings page and a remote-control settings
 * page. The constructor creates the host object and the list of embedded files (markup, scripts,
 * stylesheet and graphics), and GetRoutes returns two settings routes that point at those same
 * files. The file paths, the route paths, Id and PluginFolder all share the "inputdevicesui"
 * prefix.
 */
using Emby.Client.Model.Interop.JS;
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Plugins.HostPlugins;
using Emby.Client.Model.Plugins.Info;
using Emby.Client.Model.Services;
using Emby.InputDevicesUI.Properties;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;

namespace Emby.InputDevicesUI
{
    public class InputDevicesUIPluginInfo : HostPluginBase
    {
        /// <summary>
        /// Both HostObject and PluginFilesInt are assigned here, so both are ready as soon as the
        /// plugin is constructed.
        /// </summary>
        public InputDevicesUIPluginInfo(IServiceRoot serviceRoot) : base(serviceRoot)
        {
            HostObject = new BasicPluginHostObject(serviceRoot);

            // Each entry pairs a path under the plugin folder with a file type and its content
            // from the embedded Resources. GetRoutes refers to the html and js files by these
            // exact paths, so renaming a file here means changing the matching route as well.
            PluginFilesInt = new List<PluginFileInfo>()
            {
                new PluginFileInfo("inputdevicesui/GamePadGraphic.svg", PluginFileTypes.Image,Resources.GamePadGraphic),
                new PluginFileInfo("inputdevicesui/gamepadconfig.html", PluginFileTypes.Image,Resources.gamepadconfig_html),
                new PluginFileInfo("inputdevicesui/gamepadconfig.js", PluginFileTypes.Script,Resources.gamepadconfig_js),
                new PluginFileInfo("inputdevicesui/gamepadconfig.css", PluginFileTypes.StyleSheet,Resources.gamepadconfig_css),
                new PluginFileInfo("inputdevicesui/RemoteControlGraphic.svg", PluginFileTypes.Image,Resources.RemoteControlGraphic),
                new PluginFileInfo("inputdevicesui/remotecontrolconfig.html", PluginFileTypes.Image,Resources.remotecontrolconfig_html),
                new PluginFileInfo("inputdevicesui/remotecontrolconfig.js", PluginFileTypes.Script,Resources.remotecontrolconfig_js)
            };
        }

        #region HostPluginBase

        public override string Name => "Input Devices UI";

        /// <summary>
        /// Id and PluginFolder carry the same value, which is also the prefix of every file and
        /// route path.
        /// </summary>
        public override string Id => "inputdevicesui";

        public override string PluginFolder => "inputdevicesui";

        public override PluginTypes Type => PluginTypes.HostObject;

        /// <summary>
        /// The DataMember names give these flags camelCase keys when the object is serialized.
        /// </summary>
        [DataMember(Name = "supportsAnonymous")]
        public override bool SupportsAnonymous => false;

        /// <summary>
        /// This flag is declared virtual here rather than overriding a base member, so subclasses
        /// may override it.
        /// </summary>
        [DataMember(Name = "enableProgressReporting")]
        public virtual bool EnableProgressReporting => false;

        /// <summary>
        /// Localized strings come from InputDeviceResources, while the page contents come from the
        /// separate Resources class.
        /// </summary>
        public override ResourceManager StringResourceManager => InputDeviceResources.ResourceManager;

        #endregion

        #region JsHostObjectBase

        /// <summary>
        /// This is a get-only auto-property, so the constructor is the only place it can be set.
        /// </summary>
        protected override List<PluginFileInfo> PluginFilesInt { get; }

        #endregion

        #region HostObject

        /// <summary>
        /// A new list is built on each call. The two routes differ only in path, controller, title,
        /// icon and Order, where gamepad has 50 and remote control has 51.
        /// </summary>
        public override IList<RouteInfo> GetRoutes()
        {
            var gamepadconfig = new RouteInfo()
            {
                Path = "inputdevicesui/gamepadconfig.html",
                Transition = "slide",
                Controller = "inputdevicesui/gamepadconfig.js",
                ControllerType = "module",
                Type = "settings",
                Title = "GamePad",
                Category = "Playback",
                ThumbImage = string.Empty,
                Icon = "gamepad",
                SettingsTheme = true,
                AdjustHeaderForEmbeddedScroll = true,
                Order = 50,
                ClearBackdrop = true
            };

            var remotecontrolconfig = new RouteInfo()
            {
                Path = "inputdevicesui/remotecontrolconfig.html",
                Transition = "slide",
                Controller = "inputdevicesui/remotecontrolconfig.js",
                ControllerType = "module",
                Type = "settings",
                Title = "RemoteControl",
                Category = "Playback",
                ThumbImage = string.Empty,
                Icon = "settings_remote",
                SettingsTheme = true,
                AdjustHeaderForEmbeddedScroll = true,
                Order = 51,
                ClearBackdrop = true
            };

            var routes = new List<RouteInfo>()
            {
                gamepadconfig,
                remotecontrolconfig
            };

            return routes;
        }

        #endregion

        #region JsHostObjects
        public class BasicPluginHostObject : JsHostObjectBase
        {
            public BasicPluginHostObject(IServiceRoot serviceRoot) : base(serviceRoot)
            {
            }

            /// <summary>
            /// This string is the name the host object is published under.
            /// </summary>
            public override string ObjectName => "InputDevicesUIPluginInfo";

        }
        #endregion
    }
}
