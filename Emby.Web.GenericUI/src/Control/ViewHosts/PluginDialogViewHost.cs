/*
 * Wraps a plugin-supplied dialog view so the generic UI can show it. Captions are copied once at
 * construction; content, user and commands are forwarded to the plugin dialog, while size, help
 * URL, reset-to-defaults and close action are read from its GetOptions on every access. When a
 * plugin command returns another plugin view, CreateUIViewHost turns it into this host, a
 * pointer's host, the originating view, or a new page, wizard or dialog host. Every change event
 * from the plugin dialog is raised again by this host.
 */
using System;
using System.Threading;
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
    public class PluginDialogViewHost : DialogViewBase
    {
        #region Private Fields
        private readonly IHelpProvider helpProvider;

        #endregion Private Fields

        #region Constructor(s)

        public PluginDialogViewHost(IPluginDialogView providerStage, string pageId, IUIView originalUIView, IServiceRoot serviceRoot) : base(pageId, providerStage, serviceRoot, originalUIView)
        {
            Caption = providerStage.Caption;
            SubCaption = providerStage.SubCaption;
            helpProvider = GetService<IHelpProvider>();
            // Any change event from the plugin dialog raises this host's change notification,
            // whatever view the event names.
            providerStage.UIViewInfoChanged += PluginDialogViewInfoChanged;
        }

        private void PluginDialogViewInfoChanged(object sender, GenericEventArgs<IPluginUIView> e)
        {
            RaiseInfoChanged();
        }
        #endregion Constructor(s)

        #region DialogViewHost Members

        /// <summary>
        /// The id is the runtime type name of the plugin dialog, so two instances of the same class
        /// share an id.
        /// </summary>
        public override string ViewId { get => PluginDialogView.GetType().Name; }

		public override IPluginUIView PluginUIView => PluginDialogView;

		/// <summary>
		/// True when DialogSize resolves to FullScreen, which includes the case where the plugin's
		/// own full-screen flag is set.
		/// </summary>
		public override bool ShowDialogFullScreen => this.DialogSize == UiDialogSize.FullScreen;

        public override IEditableObject ContentData
        {
            get => PluginDialogView.ContentData;
            set => PluginDialogView.ContentData = value;
        }
		public override UserDto User
		{
			get => PluginDialogView.User;
			set => PluginDialogView.User = value;
		}

        /// <summary>
        /// The flags are copied from the plugin at each call rather than kept in sync.
        /// </summary>
        protected override void UpdateCommands()
        {
            AllowCancel = PluginDialogView.AllowCancel;
            AllowOk = PluginDialogView.AllowOk;
        }

        public override Task Cancel()
        {
            return PluginDialogView.Cancel();
        }

        public override UiDialogSize DialogSize
        {
            get
            {
                // The plugin's full-screen flag takes precedence over the size given in its
                // options.
                if (PluginDialogView.ShowDialogFullScreen) return UiDialogSize.FullScreen;
                var options = PluginDialogView.GetOptions();
                return options.DialogSize.ToUiDialogSize();
            }
        }

        public override string HelpUrl
        {
            // Yields null when PrepareHelpUrl returns null.
            get => helpProvider.PrepareHelpUrl(PluginDialogView.GetOptions().HelpUrl)?.ToString();
        }
		public override bool ShowResetToDefaults
        {
            get => PluginDialogView.GetOptions().ShowResetToDefaults;
        }
		
		public override bool IsCommandAllowed(string commandKey)
		{
			// A command is allowed when either the plugin or the base allows it. The plugin can
			// widen the base set but cannot narrow it.
			if (PluginDialogView.IsCommandAllowed(commandKey))
				return true;
			return base.IsCommandAllowed(commandKey);
		}
		
		public UiQueryCloseAction QueryCloseAction
        {
            get => PluginDialogView.GetOptions().QueryCloseAction.ToUiQueryCloseAction();
        }

		public override Task OnCancelCommand()
        {
            return PluginDialogView.OnCancelCommand();
        }

        /// <summary>
        /// The cancellation token is not passed on to the plugin.
        /// </summary>
        public override Task OnOkCommand(string providerId, string commandId, string data, CancellationToken token)
        {
            return PluginDialogView.OnOkCommand(providerId, commandId, data);
        }
        public override void OnDialogResult(IUIView dialogView, bool completedOk, object data)
        {
            // The plugin receives the plugin view behind the closed dialog, not its host.
            PluginDialogView.OnDialogResult(dialogView.PluginUIView, completedOk, data);
        }

        public override async Task<IUIView> RunCommand(string itemId, string commandId, string data)
        {
            // A non-null view from the plugin becomes the next view; null falls back to the base
            // handling.
            var stagePluginView = await PluginDialogView.RunCommand(itemId, commandId, data).ConfigureAwait(false);
            if (stagePluginView != null)
            {
                return CreateUIViewHost(stagePluginView);
            }
            return await base.RunCommand(itemId, commandId, data).ConfigureAwait(false);
        }
        #endregion DialogViewHost Members

        #region Private Members
        private IUIView CreateUIViewHost(IPluginUIView pluginView)
        {
            // The checks run in order: the same plugin view returns this host, and a pointer
            // yields the host it wraps. The originating view's plugin view returns the original
            // host, so going back to the caller does not build a new host. Other page, wizard and
            // dialog views get new hosts with this dialog as their original view, and any other
            // type throws.
            if (PluginDialogView.Equals(pluginView)) return this;
            if (pluginView is PluginUIViewPointer viewPointer)
            {
                return viewPointer.UIView;
            }
            if (OriginalUIView?.PluginUIView?.Equals(pluginView) == true)
            {
                return OriginalUIView;
            }
            if (pluginView is IPluginPageView viewStage) return new PluginPageViewHost(viewStage, PageId, this, ServiceRoot);
            if (pluginView is IPluginWizardView wizardStage) return new PluginWizardViewHost(wizardStage, PageId, OriginalUIView, this, ServiceRoot);
            if (pluginView is IPluginDialogView dialogStage) return new PluginDialogViewHost(dialogStage, PageId, this, ServiceRoot);
            throw GetEx(Resources.Unable_to_create_stage_host_for__0_, pluginView, null, null, null, null, null, nameof(CreateUIViewHost));
        }
        #endregion Private Members
    }
}
