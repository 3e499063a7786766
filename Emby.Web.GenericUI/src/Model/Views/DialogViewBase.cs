/*
 * Base for generic UI views shown as a dialog over the view that opened them. It keeps a fixed
 * list of five commands: three hidden wizard buttons, then Cancel and OK. Derived classes set the
 * enabled flags through AllowCancel and AllowOk or in an UpdateCommands override, and every read
 * of those flags or of Commands calls UpdateCommands first. RunCommand checks the command with
 * IsCommandAllowed, runs the matching hook, reports the outcome to the opening view and returns
 * that view as the next one to show.
 */
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Model.Enums;
using Emby.Web.GenericUI.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Web.GenericUI.Model.Views;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Logging;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Common.Net;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Notifications;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Session;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Services;
using System.Web;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Plugins.UI.Views;

namespace Emby.Web.GenericUI.Model.Views
{
    public abstract class DialogViewBase : CommonBase, IUIView
    {
        private readonly UICommand cmdCancel;
        private readonly UICommand cmdOk;
        private readonly List<UICommand> commands;

        public event EventHandler<GenericEventArgs<IUIView>> UIViewInfoChanged;

        protected readonly IPluginDialogView PluginDialogView;

        private readonly UICommand cmdButton1;
        private readonly UICommand cmdButton2;
        private readonly UICommand cmdButton3;
     

        /// <summary>
        /// The view that opened this dialog; it receives OnDialogResult after Cancel or OK and is
        /// returned as the next view, or null when none was given.
        /// </summary>
        protected IUIView OriginalUIView { get; }
        public abstract bool ShowResetToDefaults { get; }

        public virtual IPluginUIView PluginUIView { get; }

        public virtual string ViewId => GetType().Name;

        public string PageId { get; }

        public string Caption { get; protected set; }

        public string SubCaption  { get; protected set; }

        public string PluginId  { get; }

        public UIViewType ViewType  { get; }

        public virtual bool ShowDialogFullScreen { get; }

        public virtual UiDialogSize DialogSize { get; }


        public bool IsInSequence  { get => true; }

        public string RedirectViewUrl { get; set; }

        public virtual IEditableObject ContentData { get; set; }

        public virtual UserDto User { get; set; }

        /// <summary>
        /// Builds a new container on every read; null when ContentData is null.
        /// </summary>
        public IEditObjectContainer EditObjectContainer { get { return ContentData?.CreateEditContainer(); } }

       

        /// <summary>
        /// Reading runs UpdateCommands first, so the value reflects a derived override and not only
        /// the last assignment.
        /// </summary>
        protected bool AllowCancel { get
            {
                UpdateCommands();
                return cmdCancel.IsEnabled;
            }
            set
            {
                cmdCancel.IsEnabled = value;
            }
        }

        protected bool AllowOk
        {
            get
            {
                UpdateCommands();
                return cmdOk.IsEnabled;
            }
            set
            {
                cmdOk.IsEnabled = value;
            }
        }

        /// <summary>
        /// Returns a new list on every read, in the order Button1, Button2, Button3, Cancel, OK.
        /// Callers cannot change the internal list, but the command objects are shared.
        /// </summary>
        public IList<UICommand> Commands {
            get {
                UpdateCommands();
                return commands.ToList();
            }
        }
      
        protected DialogViewBase(string pageId, IPluginDialogView provider, IServiceRoot serviceRoot, IUIView originalUIView) : base(serviceRoot)
        {
            PluginDialogView = provider;
            PluginId = provider.PluginId;
            OriginalUIView = originalUIView;
            PageId = pageId;
            ViewType = UIViewType.Dialog;

            commands = new List<UICommand>();

           

            ShowDialogFullScreen = false;
           
            DialogSize = UiDialogSize.MediumTall;

            // The three wizard buttons have no caption and start hidden. IsCommandAllowed knows
            // only Cancel and OK, so RunCommand rejects these buttons.
            cmdButton1 = new UICommand(UICommandType.WizardButton1, true, null, false);
            cmdButton2 = new UICommand(UICommandType.WizardButton2, true, null, false);
            cmdButton3 = new UICommand(UICommandType.WizardButton3, true, null, false);

            cmdCancel = new UICommand(UICommandType.DialogCancel, true, null);
            // OK starts disabled and Cancel enabled. GetOKButtonCaption is virtual and is called
            // here, so an override runs before the derived constructor body has set its own
            // fields.
            cmdOk = new UICommand(UICommandType.DialogOk, false, GetOKButtonCaption());

            commands.AddRange(new[] { cmdButton1, cmdButton2, cmdButton3, cmdCancel, cmdOk });

        }

        private string GetDefaultOKButtonCaption()
        {
            return GetLocalizedString(Properties.Resources.OK);
        }

        /// <summary>
        /// Uses the plugin's OKButtonCaption when it is non-empty; otherwise uses the localized
        /// default OK text.
        /// </summary>
        protected virtual string GetOKButtonCaption()
        {
            var options = PluginDialogView.GetOptions();
            if (!string.IsNullOrEmpty(options.OKButtonCaption))
            {
                return options.OKButtonCaption;
            }

            return GetDefaultOKButtonCaption();

        }
       
        /// <summary>
        /// Keys are compared with enum member names, which match the ids the typed UICommand
        /// constructor assigns. Any other key returns false, including the three wizard buttons.
        /// </summary>
        public virtual bool IsCommandAllowed(string commandKey)
        {
            UpdateCommands();
            switch (commandKey)
            {
                case nameof(UICommandType.DialogCancel):
                    return cmdCancel.IsEnabled;

                case nameof(UICommandType.DialogOk):
                    return cmdOk.IsEnabled;

                default:
                    return false;

            }
        }

        /// <summary>
        /// A disallowed command throws before any hook runs. For DialogOk the order is OnOkCommand,
        /// then OnDialogResult with completedOk true, then the opening view is returned; if the
        /// hook throws, the opening view is never told.
        /// </summary>
        public virtual async Task<IUIView> RunCommand(string itemId, string commandId, string data)
        {

            if (!IsCommandAllowed(commandId))
            {
                throw GetEx(Properties.Resources.Command___0___is_not_allowed_at_this_stage, commandId);
            }

            switch (commandId)
            {
                case nameof(UICommandType.DialogCancel):
                    await OnCancelCommand().ConfigureAwait(false);
                    OriginalUIView?.OnDialogResult(this, false, null);
                    return OriginalUIView;


                case nameof(UICommandType.DialogOk):
                    // RunCommand takes no token, so this hook always receives
                    // CancellationToken.None.
                    await OnOkCommand(itemId, commandId, data, CancellationToken.None).ConfigureAwait(false);
                    OriginalUIView?.OnDialogResult(this, true, null);
                    return OriginalUIView;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Receives the outcome of a dialog this view opened; the base ignores it.
        /// </summary>
        public virtual void OnDialogResult(IUIView dialogView, bool completedOk, object data)
        {
            
        }

        public virtual Task OnCancelCommand()
        {
            return Task.CompletedTask;
        }

        public virtual Task OnOkCommand(string providerId, string commandId, string data, CancellationToken token)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Raises UIViewInfoChanged with this view as both sender and payload; nothing happens when
        /// there are no subscribers.
        /// </summary>
        protected void RaiseInfoChanged()
        {
            UIViewInfoChanged?.Invoke(this, new GenericEventArgs<IUIView>(this));
        }

        /// <summary>
        /// Runs before every read of command state; an override recomputes the commands' flags from
        /// the current content.
        /// </summary>
        protected virtual void UpdateCommands()
        {
        }

        public abstract Task Cancel();

        public abstract string HelpUrl { get; }
    }
}
