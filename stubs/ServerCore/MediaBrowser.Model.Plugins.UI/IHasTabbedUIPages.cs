// Stand-in for the server core: a page controller whose page has tab pages.
using System.Collections.Generic;

namespace MediaBrowser.Model.Plugins.UI
{
    public interface IHasTabbedUIPages
    {
        IReadOnlyList<IPluginUIPageController> TabPageControllers { get; }
    }
}
