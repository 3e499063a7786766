// Stand-in for the server core: a step of a plug-in's wizard.
using System.Threading.Tasks;

namespace MediaBrowser.Model.Plugins.UI.Views
{
    public interface IPluginWizardView : IPluginUIView
    {
        bool AllowBack { get; }

        bool AllowCancel { get; }

        bool AllowNext { get; }

        bool AllowFinish { get; }

        Task OnCancelCommand();

        Task<IPluginUIView> OnNextCommand(string itemId, string commandId, string data);

        Task OnFinishCommand(string itemId, string commandId, string data);
    }
}
