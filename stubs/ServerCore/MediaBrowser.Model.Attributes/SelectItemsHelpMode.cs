// Stand-in for the server core: how a select editor shows the help of its items.

namespace MediaBrowser.Model.Attributes
{
    public enum SelectItemsHelpMode
    {
    }
}
