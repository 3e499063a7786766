// Stand-in for the server core: how a view looks on a small screen.

namespace MediaBrowser.Model.Plugins.UI.Views.Enums
{
    public enum CompactViewAppearance
    {
        Default,
        FullScreen
    }
}
