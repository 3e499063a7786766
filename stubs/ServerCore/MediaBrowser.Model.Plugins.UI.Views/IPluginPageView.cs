// Stand-in for the server core: a plug-in's settings page view with Save and Back.
using System.Threading.Tasks;

namespace MediaBrowser.Model.Plugins.UI.Views
{
    public interface IPluginPageView : IPluginUIView
    {
        bool ShowSave { get; }

        bool ShowBack { get; }

        bool AllowSave { get; }

        bool AllowBack { get; }

        Task<IPluginUIView> OnSaveCommand(string itemId, string commandId, string data);
    }
}
