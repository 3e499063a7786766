// Stand-in for the server core: a plug-in's dialog with OK and Cancel.
using System.Threading.Tasks;

namespace MediaBrowser.Model.Plugins.UI.Views
{
    public interface IPluginDialogView : IPluginUIView
    {
        bool AllowCancel { get; }

        bool AllowOk { get; }

        bool ShowDialogFullScreen { get; }

        Task OnCancelCommand();

        Task OnOkCommand(string itemId, string commandId, string data);
    }
}
