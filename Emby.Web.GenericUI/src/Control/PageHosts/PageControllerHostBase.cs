/*
 * Owns the single current view of one UI page: it creates that view on demand, runs commands
 * against it and switches to whatever view a command or a view event returns. Every switch goes
 * through SetcurrentView, which checks authorization, moves the change-event subscription to the
 * new view and cancels a view it replaces. Changes are pushed to admin sessions through a session
 * manager that Initialize resolves, and GetUIView runs Initialize on first use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Control.ViewHosts;
using Emby.Web.GenericUI.Model;
using Emby.Web.GenericUI.Model.Interfaces;
using Emby.Web.GenericUI.Model.Views;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Plugins.UI;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.System;
using Extensions = Emby.Web.GenericUI.Common.Extensions;
using Resources = Emby.Web.GenericUI.Properties.Resources;

namespace Emby.Web.GenericUI.Control.PageHosts
{
    public abstract class PageControllerHostBase : Common.CommonBase, IDisposable
    {
        public const string UIPageInfoChangedEventName = "UIPageInfoChanged";

        private readonly string pageId;
        private ISessionManager sessionManager;

        private IUIView currentUIView;
        private bool disposedValue;

        protected abstract Task InitializeCore(CancellationToken token);

        protected PageControllerHostBase(IServiceRoot serviceRoot, string pageId)
            : base(serviceRoot)
        {
            this.pageId = pageId;
        }

        public event EventHandler UIPageInfoChanged;

        public IUIView CurrentUIView
        {
            get => currentUIView;
            protected set => currentUIView = value;
        }

        public bool IsInitialized { get; set; }

        public string PageId => pageId;

        public void Dispose()
        {
            Dispose(true);
        }

        public async Task<UIViewInfo> GetUIView(IRequest request, UserDto userDto)
        {
            if (!IsInitialized)
            {
                await Initialize(CancellationToken.None).ConfigureAwait(false);
            }

            if (!IsInitialized)
                throw GetEx(Resources._0__is_not_initialized_yet, GetType().Name);

            // A current view whose IsInSequence is false is not kept between requests. It is
            // detached and cancelled, so the call starts again from a fresh default view, while a
            // view in a sequence survives.
            if (currentUIView != null && !currentUIView.IsInSequence)
            {
                currentUIView.UIViewInfoChanged -= CurrentUIViewOnUIViewInfoChanged;
                await currentUIView.Cancel().ConfigureAwait(false);
                currentUIView = null;
            }

            if (currentUIView == null)
            {
                var setupPage = await CreateDefaultPageView(request).ConfigureAwait(false);
                await SetcurrentView(setupPage, userDto).ConfigureAwait(false);
            }

            currentUIView.User = userDto;
            return new UIViewInfo(currentUIView);
        }

        public async Task<UIViewInfo> RunCommand([NotNull] string requestItemId, [NotNull] string requestCommandId, [NotNull] string requestData, UserDto user)
        {
            if (CurrentUIView == null)
                throw GetEx(Resources.No_active_setup_stage);

            if (!CurrentUIView.IsCommandAllowed(requestCommandId))
            {
                throw GetEx(Resources.Command_is_not_allowed_at_this_stage);
            }

            // Posted data replaces the view's content by being deserialized into the type of the
            // existing ContentData before the command runs. Empty data, or a view without content,
            // leaves the content unchanged.
            if (CurrentUIView.ContentData != null && requestData.IsNotEmpty())
            {
                var contentData = CurrentUIView.ContentData.DeserializeFromJsonString(requestData, GetService<IJsonSerializer>());
                CurrentUIView.ContentData = contentData;
            }

            var newSetupPage = await CurrentUIView.RunCommand(requestItemId, requestCommandId, requestData).ConfigureAwait(false);
            if (newSetupPage == null)
            {
                throw GetEx(Resources.Command_is_not_implemented);
            }

            // Only a real change of view is broadcast, so a command that returns the same view
            // sends nothing from here.
            if (await SetcurrentView(newSetupPage, user).ConfigureAwait(false))
            {
                NotifyPageChangeDelayed(newSetupPage);
            }

            return new UIViewInfo(CurrentUIView);
        }

        protected virtual Task<IUIView> CreateDefaultPageView(IRequest request)
        {
            return null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        protected IUIView GetOrCreatePageHost([NotNull] IPluginUIView pluginView, IUIView originalUIView, IUIView previousUIView)
        {
            // Lookup order: a pointer resolves to the host it wraps, then the previous or original
            // host is reused when it wraps the same plugin view, and only after that is a new host
            // built by view kind.
            if (pluginView is PluginUIViewPointer pi)
                return pi.UIView;
            if (previousUIView?.PluginUIView?.Equals(pluginView) == true)
                return previousUIView;
            if (originalUIView?.PluginUIView?.Equals(pluginView) == true)
                return originalUIView;

            // New page and dialog hosts get originalUIView as the view to return to, and a new
            // wizard host also gets previousUIView.
            if (pluginView is IPluginPageView pv)
                return new PluginPageViewHost(pv, pageId, originalUIView, ServiceRoot);

            if (pluginView is IPluginWizardView wv)
                return new PluginWizardViewHost(wv, pageId, originalUIView, previousUIView, ServiceRoot);

            if (pluginView is IPluginDialogView dv)
                return new PluginDialogViewHost(dv, pageId, originalUIView, ServiceRoot);
            
            throw GetEx(Resources.Unable_to_create_stage_host_for__0_, pluginView);
        }

        protected void NotifyPageChangeDelayed(IUIView uiView)
        {
            // Runs on the thread pool and is not awaited, so the caller returns first. After 500
            // ms, admin sessions receive the view info flagged as a page change.
            Task.Run(
                async () =>
                {
                    await Task.Delay(500).ConfigureAwait(false);
                    var syncInfo = new UIViewInfo(uiView)
                    {
                        IsPageChangeInfo = true
                    };
                    await sessionManager.SendMessageToAdminSessions(
                        UIPageInfoChangedEventName,
                        syncInfo,
                        CancellationToken.None).ConfigureAwait(false);
                });
        }

        internal Task Initialize(CancellationToken token)
        {
            try
            {
                sessionManager = GetService<ISessionManager>();
                return InitializeCore(token);
            }
            finally
            {
                // IsInitialized is set in finally, so it turns true as soon as InitializeCore
                // returns or throws, before the returned task completes.
                IsInitialized = true;
            }
        }

        private void CurrentUIViewOnUIViewInfoChanged(object sender, GenericEventArgs<IUIView> e)
        {
            if (!IsInitialized)
                return;

            // An event from a view other than the current one switches to that view. When the
            // switch happens, it is announced as a delayed page change and nothing else is sent.
            if (!ReferenceEquals(e.Argument, CurrentUIView))
            {
                if (SetcurrentView(e.Argument, null).GetAwaiter().GetResult())
                {
                    NotifyPageChangeDelayed(e.Argument);
                    return;
                }
            }

            // Otherwise the current view has changed its own info. Local subscribers hear it
            // first, and admin sessions get the info at once, without the page-change flag.
            UIPageInfoChanged?.Invoke(this, e);
            
            var syncInfo = new UIViewInfo(e.Argument);
            sessionManager.SendMessageToAdminSessions(UIPageInfoChangedEventName, syncInfo, CancellationToken.None);
        }

        private async Task<bool> SetcurrentView(IUIView newUIView, UserDto user)
        {
            // Authorization runs before any state changes, so a faulting check leaves the current
            // view and its subscription untouched.
            await CheckUserAuthorization(newUIView, user).ConfigureAwait(false);
            if (currentUIView != null)
            {
                // The handler is always detached here and reattached below, so passing the same
                // view again leaves it with exactly one subscription.
                currentUIView.UIViewInfoChanged -= CurrentUIViewOnUIViewInfoChanged;
            }

            if (currentUIView != null && !ReferenceEquals(currentUIView, newUIView))
            {
                await currentUIView.Cancel().ConfigureAwait(false);
            }

            // True only when the new view is a different reference from the current one.
            var result = !ReferenceEquals(currentUIView, newUIView);
            currentUIView = newUIView;

            if (currentUIView != null)
            {
                currentUIView.UIViewInfoChanged += CurrentUIViewOnUIViewInfoChanged;
            }

            return result;
        }

        protected virtual Task CheckUserAuthorization(IUIView newUIView, UserDto user) => Task.CompletedTask;
    }
}
