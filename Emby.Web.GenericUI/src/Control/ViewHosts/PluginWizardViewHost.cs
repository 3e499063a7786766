/*
 * Wraps a plugin's wizard view so the page host can drive it as one wizard step. Captions,
 * content, user, allowed commands and hiding behavior are read through from the plugin view, and
 * its change events are passed on through RaiseInfoChanged. Step commands go to the plugin first.
 * The plugin view they return becomes the next host through CreateStageHost, which reuses existing
 * hosts where it can and otherwise builds a page, wizard or dialog host chained back to this step.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Control.PageHosts;
using Emby.Web.GenericUI.Model.Enums;
using Emby.Web.GenericUI.Model.Interfaces;
using Emby.Web.GenericUI.Model.Views;
using MediaBrowser.Controller.Help;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.System;
using Extensions = Emby.Web.GenericUI.Common.Extensions;
using Resources = Emby.Web.GenericUI.Properties.Resources;

namespace Emby.Web.GenericUI.Control.ViewHosts
{
    public class PluginWizardViewHost : WizardViewBase
    {
        private readonly IPluginWizardView pluginWizardView;

        private readonly IHelpProvider helpProvider;

        public PluginWizardViewHost([NotNull] IPluginWizardView pluginView, string pageId, [NotNull] IUIView originalUIView, [NotNull] IUIView previousUIView, IServiceRoot serviceRoot)
            : base(pageId, pluginView.PluginId, serviceRoot, originalUIView, previousUIView)
        {
            Caption = pluginView.Caption;
            SubCaption = pluginView.SubCaption;
            pluginWizardView = pluginView;
            helpProvider = GetService<IHelpProvider>();
            pluginWizardView.UIViewInfoChanged += PluginUIViewInfoChanged;
        }

        private void PluginUIViewInfoChanged(object sender, GenericEventArgs<IPluginUIView> e)
        {
            RaiseInfoChanged();
        }

        /// <summary>
        /// The view id is the plugin view's runtime type name, so two instances of one class share
        /// it.
        /// </summary>
        public override string ViewId => pluginWizardView.GetType().Name;

        public override IPluginUIView PluginUIView => pluginWizardView;

        public override IEditableObject ContentData { get => pluginWizardView.ContentData; set => pluginWizardView.ContentData = value; }
        public override UserDto User { get => pluginWizardView.User; set => pluginWizardView.User = value; }

        protected override void UpdateCommands()
        {
            // Copies the four button states from the plugin view, so they are only as current as
            // the last call.
            AllowBack = pluginWizardView.AllowBack;
            AllowCancel = pluginWizardView.AllowCancel;
            AllowNext = pluginWizardView.AllowNext;
            AllowFinish = pluginWizardView.AllowFinish;
        }

        public override Task Cancel() => pluginWizardView.Cancel();

        public override string HelpUrl => helpProvider.PrepareHelpUrl(pluginWizardView.GetOptions().HelpUrl)?.ToString();

        public override bool IsCommandAllowed([NotNull] string commandKey)
        {
            // A command the plugin allows is accepted even if the base would refuse it; otherwise
            // the base decides.
            if (pluginWizardView.IsCommandAllowed(commandKey))
                return true;

            return base.IsCommandAllowed(commandKey);
        }

        public UiWizardHidingBehavior WizardHidingBehavior => pluginWizardView.GetOptions().WizardHidingBehavior.ToUiWizardHidingBehavior();

        public override Task OnCancelCommand() => pluginWizardView.OnCancelCommand();

        public override void OnDialogResult(IUIView dialogView, bool completedOk, object data) => pluginWizardView.OnDialogResult(dialogView.PluginUIView, completedOk, data);

        public override async Task<IUIView> RunCommand(string itemId, string commandId, string data)
        {
            var uiPage = await pluginWizardView.RunCommand(itemId, commandId, data).ConfigureAwait(false);
            // A null result from the plugin falls through to the base implementation of
            // RunCommand.
            if (uiPage != null)
            {
                return CreateStageHost(uiPage);
            }

            return await base.RunCommand(itemId, commandId, data).ConfigureAwait(false);
        }

        private IUIView CreateStageHost(IPluginUIView pluginView)
        {
            // Null returns to the view the wizard started from. So does a redirect when the
            // original is a PageViewBase, and the redirect is stored on that view before returning
            // to it.
            if (pluginView == null)
                return OriginalUIView;

            if (!string.IsNullOrEmpty(pluginView.RedirectViewUrl) && OriginalUIView is PageViewBase originalPageView)
            {
                originalPageView.RedirectViewUrl = pluginView.RedirectViewUrl;
                return OriginalUIView;
            }

            // Returning the same plugin wizard keeps this host, so the step stays on screen.
            if (pluginWizardView.Equals(pluginView))
                return this;
            if (pluginView is PluginUIViewPointer pi)
                return pi.UIView;
            if (PreviousUIView?.PluginUIView?.Equals(pluginView) == true)
                return PreviousUIView;
            if (OriginalUIView?.PluginUIView?.Equals(pluginView) == true)
                return OriginalUIView;

            // New page and dialog hosts get this step as the view to return to. A new wizard step
            // keeps the same original view and records this one as its previous step.
            if (pluginView is IPluginPageView pv)
                return new PluginPageViewHost(pv, PageId, this, ServiceRoot);

            if (pluginView is IPluginWizardView wv)
                return new PluginWizardViewHost(wv, PageId, OriginalUIView, this, ServiceRoot);

            if (pluginView is IPluginDialogView dv)
                return new PluginDialogViewHost(dv, PageId, this, ServiceRoot);

            throw GetEx(Resources.Unable_to_create_stage_host_for__0_, pluginView);
        }

        public override async Task<IUIView> OnNextCommand(string providerId, string commandId, string data)
        {
            var uiPage = await pluginWizardView.OnNextCommand(providerId, commandId, data).ConfigureAwait(false);
            // Unlike RunCommand, a null result here falls back to the original view instead of the
            // base behavior.
            return CreateStageHost(uiPage);
        }

        public override async Task<IUIView> OnFinishCommand(string providerId, string commandId, string data)
        {
            await pluginWizardView.OnFinishCommand(providerId, commandId, data).ConfigureAwait(false);
            // Finishing always returns to the original view, whatever the plugin does.
            return OriginalUIView;
        }
    }
}
