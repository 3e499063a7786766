// Stand-in for the server core: a plug-in view that sets its display options.

namespace MediaBrowser.Model.Plugins.UI.Views
{
    public interface IPluginViewWithOptions
    {
        PluginViewOptions ViewOptions { get; }
    }
}
