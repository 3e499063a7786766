/*
 * Base for one step of a generic UI wizard. It owns four commands, Cancel, Back, Next and Finish,
 * and keeps both the view that started the wizard and the step before this one, so RunCommand can
 * return to either. Setting AllowCancel or AllowFinish also recomputes which buttons are visible.
 * Every read of command state first calls UpdateCommands so a derived class can refresh the flags.
 * Next and Finish are handled by overridable hooks that return the following view.
 */
using Emby.Web.GenericUI.Common;
using Emby.Web.GenericUI.Model.Enums;
using Emby.Web.GenericUI.Model.Interfaces;
using Emby.Web.GenericUI.Model.Views;
using MediaBrowser.Model.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Dto;
using System.Web;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.System;

namespace Emby.Web.GenericUI.Model.Views
{
    public abstract class WizardViewBase : CommonBase, IUIView
    {
        private readonly UICommand cmdCancel;
        private readonly UICommand cmdBack;
        private readonly UICommand cmdNext;
        private readonly UICommand cmdFinish;
        private readonly List<UICommand> commands;

        public event EventHandler<GenericEventArgs<IUIView>> UIViewInfoChanged;

        /// <summary>
        /// The view the wizard was started from; Cancel returns it.
        /// </summary>
        public IUIView OriginalUIView { get; }

        /// <summary>
        /// The step before this one; Back returns it without running any hook.
        /// </summary>
        public IUIView PreviousUIView { get; }

       
        protected WizardViewBase(string pageId, string providerId, IServiceRoot serviceRoot, IUIView originalUIView, IUIView previousUIView) 
            : base(serviceRoot)
        {
            PluginId = providerId;
            OriginalUIView = originalUIView;
            PreviousUIView = previousUIView;
            PageId = pageId;
            ViewType = UIViewType.Wizard;

            commands = new List<UICommand>();

            // Cancel and Next start enabled, Back and Finish disabled.
            cmdCancel = new UICommand(UICommandType.WizardCancel, true, GetLocalizedString(Properties.Resources.Cancel));
            cmdBack = new UICommand(UICommandType.WizardBack, false, GetLocalizedString(Properties.Resources.Back));
            cmdNext = new UICommand(UICommandType.WizardNext, true, GetLocalizedString(Properties.Resources.Next));
            cmdFinish = new UICommand(UICommandType.WizardFinish, false, GetLocalizedString(Properties.Resources.Finish));

            // Assigning through the property runs UpdateVisibility, so the first layout shows
            // Back, Next and Cancel and hides Finish.
            AllowFinish = false;

            commands.AddRange(new[] { cmdCancel, cmdBack, cmdNext, cmdFinish });

        }


        public virtual string ViewId => GetType().Name;

        public string PageId { get; }

        public string Caption { get; protected set; }

        public string SubCaption { get; protected set; }

        public string PluginId { get; }

        public UIViewType ViewType { get; }

        public bool ShowDialogFullScreen { get => false; }

        public UiDialogSize DialogSize { get => UiDialogSize.AutoFit; }


        public bool IsInSequence { get => true; }

        public string RedirectViewUrl { get => null; }

        public virtual MediaBrowser.Model.Plugins.UI.Views.IPluginUIView PluginUIView { get; }

        public virtual IEditableObject ContentData { get; set; }

        public virtual UserDto User { get; set; }

        public IEditObjectContainer EditObjectContainer { get { return ContentData?.CreateEditContainer(); } }

        /// <summary>
        /// Setting this also recomputes visibility, because whether Cancel or Next is shown depends
        /// on this flag together with Finish.
        /// </summary>
        public bool AllowCancel {
            get
            {
                UpdateCommands();
                return cmdCancel.IsEnabled;
            }
            set
            {
                cmdCancel.IsEnabled = value;
                UpdateVisibility();
            }
        }


        public bool AllowFinish 
        {
            get 
            {
                UpdateCommands();
                return cmdFinish.IsEnabled;
            }
            set 
            {
                cmdFinish.IsEnabled = value;
                UpdateVisibility(); 
            }
        }

        /// <summary>
        /// Marks only Finish as wanting focus; FocusNext is a separate flag and is not changed
        /// here.
        /// </summary>
        public bool FocusFinish
        {
            get
            {
                UpdateCommands();
                return cmdFinish.SetFocus;
            }
            set
            {
                cmdFinish.SetFocus = value;
            }
        }

        /// <summary>
        /// Unlike AllowCancel and AllowFinish, setting this does not recompute visibility.
        /// </summary>
        public bool AllowBack { 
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

        
        public bool AllowNext { 
            get
            {
                UpdateCommands();
                return cmdNext.IsEnabled;
            }
            set
            {
                cmdNext.IsEnabled = value;
            }
        }

        /// <summary>
        /// Back is always made visible, even when disabled. With Finish enabled, Finish is shown
        /// and Cancel and Next trade places: if Cancel is enabled, Cancel shows and Next hides; if
        /// not, Cancel hides and Next shows. With Finish disabled, Next and Cancel are shown and
        /// Finish is hidden. Only the AllowCancel and AllowFinish setters call this.
        /// </summary>
        private void UpdateVisibility()
        {
            cmdBack.IsVisible = true;
            if (cmdFinish.IsEnabled)
            {
                cmdFinish.IsVisible = true;
                if (cmdCancel.IsEnabled)
                {
                    cmdCancel.IsVisible = true;
                    cmdNext.IsVisible = false;
                }
                else
                {
                    cmdCancel.IsVisible = false;
                    cmdNext.IsVisible = true;
                }
            }
            else
            {
                cmdNext.IsVisible = true;
                cmdFinish.IsVisible = false;
                cmdCancel.IsVisible = true;

            }
            
        }
        
      
        public bool FocusNext 
        { 
            get
            {
                UpdateCommands();
                return cmdNext.SetFocus;
            }
            set
            {
                cmdNext.SetFocus = value;
            } 
        }

        /// <summary>
        /// Returns a new list in the order Cancel, Back, Next, Finish on each read; the command
        /// objects are shared.
        /// </summary>
        public virtual IList<UICommand> Commands {
            get {
                UpdateCommands();
                return commands.ToList();
            }
        }

        /// <summary>
        /// Read from the plugin view's options on every access; false when GetOptions returns null.
        /// </summary>
        public bool ShowResetToDefaults
        {
            get
            {
                return PluginUIView.GetOptions()?.ShowResetToDefaults ?? false;
            }
        }

        /// <summary>
        /// Recognizes the four wizard keys by enum name, which matches the ids the typed UICommand
        /// constructor assigns; every other key is refused.
        /// </summary>
        public virtual bool IsCommandAllowed(string commandKey)
        {
            UpdateCommands();
            switch (commandKey)
            {
                case nameof(UICommandType.WizardCancel):
                    return cmdCancel.IsEnabled;

                case nameof(UICommandType.WizardBack):
                    return cmdBack.IsEnabled;

                case nameof(UICommandType.WizardNext):
                    return cmdNext.IsEnabled;

                case nameof(UICommandType.WizardFinish):
                    return cmdFinish.IsEnabled;

                default:
                    return false;

            }
        }

        /// <summary>
        /// After the allowed check, Cancel awaits OnCancelCommand and returns OriginalUIView, and
        /// Back returns PreviousUIView directly. Next and Finish return the view their hooks
        /// produce, which becomes the next view shown.
        /// </summary>
        public virtual async Task<IUIView> RunCommand(string itemId, string commandId, string data)
        {

            if (!IsCommandAllowed(commandId))
            {
                throw GetEx(Properties.Resources.Command___0___is_not_allowed_at_this_stage, commandId);
            }

            switch (commandId)
            {
                case nameof(UICommandType.WizardCancel):
                    await OnCancelCommand().ConfigureAwait(false);
                    return OriginalUIView;

                case nameof(UICommandType.WizardBack):
                    return PreviousUIView;

                case nameof(UICommandType.WizardNext):
                    return await OnNextCommand(itemId, commandId, data).ConfigureAwait(false);

                case nameof(UICommandType.WizardFinish):
                    return await OnFinishCommand(itemId, commandId, data).ConfigureAwait(false);

                default:
                    return null;
            }
        }

        public virtual Task OnCancelCommand()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The base version throws; a step that enables Next overrides this and returns the view to
        /// show next.
        /// </summary>
        public virtual Task<IUIView> OnNextCommand(string providerId, string commandId, string data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The base version throws; a step that enables Finish overrides this and returns the view
        /// to show afterwards.
        /// </summary>
        public virtual Task<IUIView> OnFinishCommand(string providerId, string commandId, string data)
        {
            throw new NotImplementedException();
        }

        public virtual void OnDialogResult(IUIView dialogView, bool completedOk, object data)
        {
            
        }

        /// <summary>
        /// Raises UIViewInfoChanged with this view as sender and payload; nothing happens without
        /// subscribers.
        /// </summary>
        protected void RaiseInfoChanged()
        {
            UIViewInfoChanged?.Invoke(this, new GenericEventArgs<IUIView>(this));
        }

       
        /// <summary>
        /// Runs before every read of command state. An override can set the Allow properties here,
        /// and setting AllowCancel or AllowFinish also refreshes visibility.
        /// </summary>
        protected virtual void UpdateCommands()
        {
        }

        public abstract Task Cancel();


        public abstract string HelpUrl { get; }
    }
}
