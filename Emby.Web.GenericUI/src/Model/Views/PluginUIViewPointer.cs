/*
 * Wraps an IUIView so it can be passed where an IPluginUIView is expected; the wrapped view stays
 * reachable through UIView.
 */
using Emby.Web.GenericUI.Model.Interfaces;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Plugins.UI.Views;
using System;
using System.Threading.Tasks;

namespace Emby.Web.GenericUI.Model.Views   
{
    public class PluginUIViewPointer : IPluginUIView
    {

        public PluginUIViewPointer(IUIView uiView)
        {
            UIView = uiView;
        }

        /// <summary>
        /// The view given to the constructor.
        /// </summary>
        public IUIView UIView { get; }

        public event EventHandler<GenericEventArgs<IPluginUIView>> UIViewInfoChanged;

        public string Caption { get; }


        public string SubCaption { get; }


        public string PluginId { get; }


        /// <summary>
        /// These settable properties are stored on the wrapper itself and are not passed on to the
        /// wrapped view.
        /// </summary>
        public MediaBrowser.Model.GenericEdit.IEditableObject ContentData { get; set; }



        public MediaBrowser.Model.Dto.UserDto User { get; set; }

        public string RedirectViewUrl { get; set; }

        public Task Cancel()
        {
            throw new NotImplementedException();
        }


        public bool IsCommandAllowed(string commandKey)
        {
            throw new NotImplementedException();
        }

        public void OnDialogResult(IPluginUIView dialogView, bool completedOk, object data)
        {
            throw new NotImplementedException();
        }

        public Task<IPluginUIView> RunCommand(string itemId, string commandId, string data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Raises UIViewInfoChanged with this wrapper as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnUIViewInfoChanged(GenericEventArgs<IPluginUIView> e)
        {
            UIViewInfoChanged?.Invoke(this, e);
        }

    }
}
