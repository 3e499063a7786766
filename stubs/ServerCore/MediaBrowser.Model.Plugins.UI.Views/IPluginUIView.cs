// Stand-in for the server core: a view of a plug-in's page (page, wizard step or dialog).
using System;
using System.Threading.Tasks;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;

namespace MediaBrowser.Model.Plugins.UI.Views
{
    public interface IPluginUIView
    {
        event EventHandler<GenericEventArgs<IPluginUIView>> UIViewInfoChanged;

        string Caption { get; }

        string SubCaption { get; }

        string PluginId { get; }

        IEditableObject ContentData { get; set; }

        UserDto User { get; set; }

        string RedirectViewUrl { get; }

        Task Cancel();

        bool IsCommandAllowed(string commandKey);

        void OnDialogResult(IPluginUIView dialogView, bool completedOk, object data);

        Task<IPluginUIView> RunCommand(string itemId, string commandId, string data);
    }
}
