// Stand-in for the server core: what the client asks before a view closes.

namespace MediaBrowser.Model.Plugins.UI.Views.Enums
{
    public enum QueryCloseAction
    {
        Ok,
        AskSaveIfChanged,
        AskSaveAlways
    }
}
