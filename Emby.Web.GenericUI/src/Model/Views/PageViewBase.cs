/*
 * Base for regular full-page generic UI views that are not part of a sequence. It owns two
 * commands, Back and Save, which start hidden and disabled until a derived class turns them on. It
 * can do that through the Show and Allow properties or in an UpdateCommands override, which runs
 * before every read of command state. RunCommand checks the command, then either returns the
 * previous view after OnBackCommand or returns the view that OnSaveCommand produces. Assigning
 * ContentData triggers OnContentDataChanged.
 */
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Model.Enums;
using Emby.Web.GenericUI.Model.Interfaces;
using Emby.Web.GenericUI.Model.Views;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Emby.Web.GenericUI.Model.Views
{
    public abstract class PageViewBase : CommonBase, IUIView
    {
        private readonly List<UICommand> commands;
        private readonly UICommand cmdSave;
        private readonly UICommand cmdBack;
        private IEditableObject contentData;

        public event EventHandler<GenericEventArgs<IUIView>> UIViewInfoChanged;

        /// <summary>
        /// The view that Back returns to; null when none was given.
        /// </summary>
        protected IUIView PreviousUIView { get; }

        protected PageViewBase(string pageId, string providerId, IServiceRoot serviceRoot, IUIView previousUIView) : base(serviceRoot)
        {
            PageId = pageId;
            PluginId = providerId;
            PreviousUIView = previousUIView;
            ViewType = UIViewType.RegularPage;

            commands = new List<UICommand>();
            // Back and Save both start disabled, and both are hidden a few lines below, so a plain
            // page shows neither button.
            cmdBack = new UICommand(UICommandType.PageBack, false, null);

            // Only Save gets a localized caption; Back is created without one.
            cmdSave = new UICommand(UICommandType.PageSave, false, GetLocalizedString(Properties.Resources.Save));

            cmdBack.IsVisible = false;
            cmdSave.IsVisible = false;

            commands.AddRange(new[] { cmdBack, cmdSave });


        }

        public virtual IPluginUIView PluginUIView => null;

        public virtual string ViewId => GetType().Name;

        public string PageId { get; }

        public string Caption { get; protected set; }

        public string SubCaption { get; protected set; }

        public string PluginId { get; }

        public UIViewType ViewType { get; }

        public bool ShowDialogFullScreen { get => false; }

        public UiDialogSize DialogSize { get => UiDialogSize.AutoFit; }


        public bool IsInSequence { get => false; }

        public string RedirectViewUrl { get; set; }

        public bool ShowResetToDefaults { get; set; }


        /// <summary>
        /// The setter stores the value before calling OnContentDataChanged, so an override sees the
        /// new content. Assigning the same value again still triggers the call.
        /// </summary>
        public virtual IEditableObject ContentData 
        { 
            get => contentData; 
            set { contentData = value; OnContentDataChanged(); }
        }

        public virtual UserDto User { get; set; }

        /// <summary>
        /// Builds a new edit container on each read; null when there is no content.
        /// </summary>
        public IEditObjectContainer EditObjectContainer { get { return ContentData?.CreateEditContainer(); } }


        /// <summary>
        /// Visibility and enabled state are separate: a Save button can be shown yet disabled, and
        /// IsCommandAllowed then rejects it.
        /// </summary>
        protected bool ShowSave { 
            get
            {
                UpdateCommands();
                return cmdSave.IsVisible;
            }
            set
            {
                cmdSave.IsVisible = value;
            }
        }

        protected bool AllowSave { 
            get
            {
                UpdateCommands();
                return cmdSave.IsEnabled;
            }
            set
            {
                cmdSave.IsEnabled = value;
            }
        }

        protected bool ShowBack
        {
            get
            {
                UpdateCommands();
                return cmdBack.IsVisible;
            }
            set
            {
                cmdBack.IsVisible = value;
            }
        }

        protected bool AllowBack
        {
            get
            {
                UpdateCommands();
                return cmdBack.IsEnabled;
            }
            set
            {
                cmdBack.IsEnabled = value;
            }
        }


        /// <summary>
        /// Returns a new list in the order Back, Save on each read; the command objects are shared
        /// with this view.
        /// </summary>
        public IList<UICommand> Commands
        {
            get
            {
                UpdateCommands();
                return commands.ToList();
            }
        }

        /// <summary>
        /// Only PageSave and PageBack are recognized, by enum name, which matches the ids UICommand
        /// assigns. Visibility is not checked here.
        /// </summary>
        public virtual bool IsCommandAllowed(string commandKey)
        {
            UpdateCommands();
            switch (commandKey)
            {
                case nameof(UICommandType.PageSave):
                    return cmdSave.IsEnabled;

                case nameof(UICommandType.PageBack):
                    return cmdBack.IsEnabled;


                default:
                    return false;

            }
        }

        /// <summary>
        /// Throws before running anything when the command is not allowed. Back awaits
        /// OnBackCommand and returns PreviousUIView; Save returns OnSaveCommand's result as the
        /// next view.
        /// </summary>
        public virtual async Task<IUIView> RunCommand(string itemId, string commandId, string data)
        {

            if (!IsCommandAllowed(commandId))
            {
                throw GetEx(Properties.Resources.Command___0___is_not_allowed_at_this_stage, commandId);
            }

            switch (commandId)
            {
                case nameof(UICommandType.PageBack):
                    await OnBackCommand().ConfigureAwait(false);
                    return PreviousUIView;
                   
                case nameof(UICommandType.PageSave):
                    return await OnSaveCommand(itemId, commandId, data).ConfigureAwait(false);
                  
                default:
                    return null;
            }
        }

        public virtual Task OnBackCommand()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The base version throws; a view that enables Save overrides this and returns the view to
        /// show next.
        /// </summary>
        public virtual Task<IUIView> OnSaveCommand(string itemId, string commandId, string data)
        {
            throw new NotImplementedException();
        }


        public virtual void OnDialogResult(IUIView dialogView, bool completedOk, object data)
        {
            
        }

        protected void RaiseInfoChanged()
        {
            UIViewInfoChanged?.Invoke(this, new GenericEventArgs<IUIView>(this));
        }

        /// <summary>
        /// Raises UIViewInfoChanged with this view as sender but the given view as payload.
        /// </summary>
        protected void RaiseInfoChanged(IUIView view)
        {
            UIViewInfoChanged?.Invoke(this, new GenericEventArgs<IUIView>(view));
        }

        /// <summary>
        /// Called from the ContentData setter after the new value is stored; the base does nothing.
        /// </summary>
        protected virtual void OnContentDataChanged()
        { 
        }

        protected virtual void UpdateCommands()
        {
        }

        public abstract Task Cancel();

        public abstract string HelpUrl { get; }
    }
}
