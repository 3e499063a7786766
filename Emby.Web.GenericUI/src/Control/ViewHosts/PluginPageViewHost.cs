/*
 * Wraps a plugin page view for the generic UI. Content, user, save and back flags and commands are
 * forwarded to the plugin, and options are read from GetOptions on each access. A change event
 * that names the plugin page itself is raised again as is, while one naming another view wraps
 * that view in a host and raises it, so the plugin can push a new view. Save and other commands
 * turn a returned plugin view into the next host through CreateUIViewHost.
 */
using System.Threading.Tasks;
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Model;
using Emby.Web.GenericUI.Model.Enums;
using Emby.Web.GenericUI.Model.Interfaces;
using Emby.Web.GenericUI.Model.Views;
using MediaBrowser.Controller.Help;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.System;
using Emby.Web.GenericUI.Properties;

namespace Emby.Web.GenericUI.Control.ViewHosts
{
    public class PluginPageViewHost : PageViewBase
    {
        #region Private Fields

        private readonly IPluginPageView pluginPageView;
        private readonly IHelpProvider helpProvider;

        #endregion Private Fields
        #region Constructor(s)

        /// <summary>
        /// The plugin's PluginId is handed to the base together with the page id.
        /// </summary>
        public PluginPageViewHost(IPluginPageView pluginPageView, string pageId, IUIView originalUIView, IServiceRoot serviceRoot) : base(pageId, pluginPageView.PluginId, serviceRoot, originalUIView)
        {
            Caption = pluginPageView.Caption;
            SubCaption = pluginPageView.SubCaption;
            this.pluginPageView = pluginPageView;
            helpProvider = GetService<IHelpProvider>();
            this.pluginPageView.UIViewInfoChanged += PluginDialogViewInfoChanged;
        }

        private void PluginDialogViewInfoChanged(object sender, GenericEventArgs<IPluginUIView> e)
        {
            // The event argument is compared with this host's own plugin page to decide between
            // refreshing this view and switching to another.
            if (e.Argument.Equals(pluginPageView))
            {
                RaiseInfoChanged();
            }
            else
            {
                // Any other view is wrapped in a host, or resolved through a pointer, before the
                // change is raised with it.
                IUIView uiViewInfoHost = CreateUIViewHost(e.Argument);
                RaiseInfoChanged(uiViewInfoHost);
            }

        }
        #endregion Constructor(s)

        #region PageViewHost Members
		
        /// <summary>
        /// The id is the runtime type name of the plugin page, so two instances of the same class
        /// share an id.
        /// </summary>
        public override string ViewId { get => pluginPageView.GetType().Name; }

		public override IPluginUIView PluginUIView => pluginPageView;

		public override IEditableObject ContentData
        {
            get => pluginPageView.ContentData;
            set => pluginPageView.ContentData = value;
        }
		public override UserDto User
		{
			get => pluginPageView.User;
			set => pluginPageView.User = value;
		}
		
        /// <summary>
        /// The four flags are copied from the plugin at each call.
        /// </summary>
        protected override void UpdateCommands()
        {
            ShowSave = pluginPageView.ShowSave;
            ShowBack = pluginPageView.ShowBack;
            AllowSave = pluginPageView.AllowSave;
            AllowBack = pluginPageView.AllowBack;
        }

        public override Task Cancel()
        {
            return pluginPageView.Cancel();
        }
        public override string HelpUrl
        {
            get => helpProvider.PrepareHelpUrl(pluginPageView.GetOptions().HelpUrl)?.ToString();
        }
		
		public override bool IsCommandAllowed(string commandKey)
		{
			// A command is allowed when either the plugin or the base allows it.
			if (pluginPageView.IsCommandAllowed(commandKey))
				return true;
			return base.IsCommandAllowed(commandKey);
		}
		
		public UiQueryCloseAction QueryCloseAction
        {
            get => pluginPageView.GetOptions().QueryCloseAction.ToUiQueryCloseAction();
        }

        public bool UseAllScreenSpace
        {
            // True only when the compact appearance in the options is FullScreen.
            get => pluginPageView.GetOptions().CompactViewAppearance == MediaBrowser.Model.Plugins.UI.Views.Enums.CompactViewAppearance.FullScreen;
        }

		public bool ShowResetToDefaults
        {
            get => pluginPageView.GetOptions().ShowResetToDefaults;
        }
		
        /// <summary>
        /// A non-null view returned from save is wrapped in a host and returned. Null keeps this
        /// page as the current view.
        /// </summary>
        public override async Task<IUIView> OnSaveCommand(string itemId, string commandId, string data)
        {
            var stagePluginView = await pluginPageView.OnSaveCommand(itemId, commandId, data).ConfigureAwait(false);
            if (stagePluginView != null)
            {
                return CreateUIViewHost(stagePluginView);
            }
            return this;
        }
        public override void OnDialogResult(IUIView dialogView, bool completedOk, object data)
        {
            pluginPageView.OnDialogResult(dialogView.PluginUIView, completedOk, data);
        }

        public override async Task<IUIView> RunCommand(string itemId, string commandId, string data)
		{
			var stagePluginView = await pluginPageView.RunCommand(itemId, commandId, data).ConfigureAwait(false);
            if (stagePluginView != null)
            {
                return CreateUIViewHost(stagePluginView);
            }
            // When the plugin returns null, the base RunCommand decides the result.
            return await base.RunCommand(itemId, commandId, data).ConfigureAwait(false);
        }

        protected IUIView CreateUIViewHost(IPluginUIView pluginView)
        {
            if (pluginPageView.Equals(pluginView))
            {
                // The plugin's redirect URL is exposed on this host and cleared about 1 ms later
                // by a continuation that is not awaited. The string that continuation returns is
                // not used.
                RedirectViewUrl = pluginView.RedirectViewUrl;
				Task.Delay(1).ContinueWith((t) =>
				{
					string result = null;
					RedirectViewUrl = null;
					return result;
				});
                return this;
            }
            // A pointer yields the host it already wraps, with no new host created.
            if (pluginView is PluginUIViewPointer viewPointer)
            {
                return viewPointer.UIView;
            }
            // New hosts receive this page as their original view, and the wizard host receives
            // this page for both of its view arguments.
            if (pluginView is IPluginPageView viewStage)
                return new PluginPageViewHost(viewStage, PageId, this, ServiceRoot);
            if (pluginView is IPluginWizardView wizardStage)
                return new PluginWizardViewHost(wizardStage, PageId, this, this, ServiceRoot);
            if (pluginView is IPluginDialogView dialogStage)
                return new PluginDialogViewHost(dialogStage, PageId, this, ServiceRoot);
            // Plugin views of any other type cannot be hosted and raise an exception.
            throw GetEx(Resources.Unable_to_create_stage_host_for__0_, pluginView, null, null, null, null, null, nameof(CreateUIViewHost));
        }
        #endregion PageViewHost Members
    }
}
